namespace GlobaleDefinitionen
{
	public enum BelegStatus
	{
		NichtGedruckt = 0,
		Gedruckt = 1
	}

	public enum DatenLadenStatus
	{
		WirdGeladen = 0,
		LadenAbgeschlossen = 1
	}

	/// <summary>
	/// The numbers may be stored or transmitted, so keep them stable. Hinzugefuegt = 0 is also the
	/// default value of a new field.
	/// </summary>
	public enum ElementStatus
	{
		/// <summary>
		/// Dieses Element ist neu hinzugefügt worden.
		/// </summary>
		Hinzugefuegt = 0, 
		/// <summary>
		/// Dieses Element ist verändert worden.
		/// </summary>
		Veraendert = 1,
		/// <summary>
		/// Dieses Element ist zum löschen vorgemerkt worden.
		/// </summary>
		Geloescht = 2,
		/// <summary>
		/// Dieses Element ist unverändert.
		/// </summary>
		Unveraendert = 3
	}

	/// <summary>
	/// The codes may be stored or transmitted, so append new values at the end and never renumber
	/// existing ones.
	/// </summary>
	public enum FehlerNummer
	{
		Undefiniert = 0,
		Schreiben = 1,
		Speichern = 2,
		Updaten = 3,
		Loeschen = 4,
		AenderungsInfoErforderlich = 5,
		NeuLadenErforderlich = 6,
		VersandartNichtAngegeben = 7,
		WeStornoFehlgeschlagen = 8,
		RechnungsNrDoppelt = 9,
		NichtAllesGespeichert = 10,
		AktualisierenEtiketten = 11,
		ManuelleVerteilung = 12,
		PreiseNichtEindeutig = 13,
		AnzeigetextAusgeben = 14,
		KeineDatenGefunden = 15
	}

	public enum Filtertyp
	{
		And = 0,
		Or = 1
	}

	public static class Constants
	{
		public const string DownloadAction = "http://tempuri.org/IExportdateiDownloadService/Download";
		public const string DownloadReplyAction = "http://tempuri.org/IExportdateiDownloadService/DownloadResponse";
	}

	/// <summary>
	/// The members rely on implicit numbering 0, 1, 2, so inserting a member shifts the later
	/// values.
	/// </summary>
	public enum FilterkriteriumZeitraumTyp
	{
		J,
		Vz1,
		Vz2
	}
}
