/*
 * Maps one record, keyed by bril_haendlerid and holding a date and a path, onto AbbildungBasis so
 * it can serve as an IAbbildung with IDataErrorInfo validation. Each setter passes its backing
 * field and the new value by reference to CheckPropertyChanged. _ErmittleID builds the ID from the
 * dealer id alone. Error and the indexer both go through ErmittleFehlermeldung to one BrilPruefung
 * instance.
 */
#region Using

using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using GlobaleDefinitionen.Interfaces;

#endregion

namespace GlobaleDefinitionen
{
	public class Bril : AbbildungBasis, IAbbildung
	{
		private string _bril_haendlerid;
		private DateTime _bril_datum;
		private string _bril_pfad;

		#region Properties

		/// <summary>
		/// The key and display members all return string.Empty. IgnoreDataMember keeps them out of
		/// data contract serialization.
		/// </summary>
		[IgnoreDataMember]
		public override IComparable Kennzeichen
		{
			get { return string.Empty; }
		}

		[IgnoreDataMember]
		public override object Schluessel
		{
			get { return string.Empty; }
		}

		[IgnoreDataMember]
		public override string Bezeichnung
		{
			get { return string.Empty; }
		}

		#endregion

		/// <summary>
		/// The ID dictionary holds one column-name and value pair, so two records with the same
		/// bril_haendlerid share an ID.
		/// </summary>
		protected override System.Collections.Generic.Dictionary<string, object> _ErmittleID()
		{
			return ErzeugeID("bril_haendlerid", bril_haendlerid);
		}

		#region Mandant

		/// <summary>
		/// Always reports client 0 and discards any value assigned to it.
		/// </summary>
		public byte Mandant
		{
			get { return 0; }
			set { }
		}

		#endregion

		#region bril_haendlerid

		[StringLaenge(15)]
		public string bril_haendlerid
		{
			get { return _bril_haendlerid; }
			set { CheckPropertyChanged("bril_haendlerid", ref _bril_haendlerid, ref value);}
		}

		#endregion

		#region bril_datum

		public DateTime bril_datum
		{
			get { return _bril_datum; }
			set { CheckPropertyChanged("bril_datum", ref _bril_datum, ref value);}
		}

		#endregion

		#region bril_pfad

		public string bril_pfad
		{
			get { return _bril_pfad; }
			set { CheckPropertyChanged("bril_pfad", ref _bril_pfad, ref value);}
		}

		#endregion

		/// <summary>
		/// Static readonly, so every Bril instance shares this single validator.
		/// </summary>
		private static readonly IPruefung _Pruefung = new BrilPruefung();

		public string Error
		{
			get { return ErmittleFehlermeldung(string.Empty, _Pruefung, this); }
		}

		#region this[]

		public string this[string columnName]
		{
			get { return ErmittleFehlermeldung(columnName, _Pruefung, this); }
		}

		#endregion
	}

	public class BrilPruefung : PruefungBasis<Bril>
	{
		#region Overrides of PruefungBasis<Bril>

		/// <summary>
		/// Builds a new FehlerObjekt on every call, so results from one check never carry over into
		/// the next.
		/// </summary>
		public override FehlerObjekt FuehrePruefungenDurch(Bril element, string propertyName)
		{
			var fehlerObjekt = new FehlerObjekt();

			if (propertyName == "FeldName")
			{}
			else if (string.IsNullOrEmpty(propertyName))
			{}

			return fehlerObjekt;
		}


		#endregion
	}
}
