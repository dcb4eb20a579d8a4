/*
 * Serializable outcome of an operation: a status from ErgebnisStatusEnum plus a FehlerObjekt, with
 * one check and a set of factories for each of the three statuses used here. Text overloads wrap
 * the text in a FehlerObjekt, and exception overloads go through _FehlerObjektFuer.
 */
using System;
using System.Runtime.Serialization;

namespace GlobaleDefinitionen
{
	[ DataContract ] public class Ergebnis
	{
		[ DataMember ] public ErgebnisStatusEnum Status { get; set; }
		[ DataMember ] public FehlerObjekt Fehler { get; set; }

		public bool Erfolgreich() { return Status == ErgebnisStatusEnum.Erfolg; }
		public bool Fehlerhaft() { return Status == ErgebnisStatusEnum.Fehler; }
		public bool FatalFehlerhaft() { return Status == ErgebnisStatusEnum.UnerwarteterFehler; }

		/// <summary>
		/// Fehler stays null on success, so readers of Fehler must allow for null.
		/// </summary>
		public static Ergebnis Erfolg() { return new Ergebnis { Status = ErgebnisStatusEnum.Erfolg }; }
		public static Ergebnis UnerwarteterFehler( FehlerObjekt fehler ) { return new Ergebnis { Fehler = fehler, Status = ErgebnisStatusEnum.UnerwarteterFehler }; }
		public static Ergebnis UnerwarteterFehler( string fehler ) { return new Ergebnis { Fehler = new FehlerObjekt( fehler, fehler ), Status = ErgebnisStatusEnum.UnerwarteterFehler }; }
		public static Ergebnis Fehlschlag( FehlerObjekt fehler ) { return new Ergebnis { Fehler = fehler, Status = ErgebnisStatusEnum.Fehler }; }
		public static Ergebnis Fehlschlag( string fehler ) { return Fehlschlag( new FehlerObjekt( fehler, fehler ) ); }
		public static Ergebnis Fehlschlag( Exception exception ) { return new Ergebnis { Fehler = _FehlerObjektFuer( exception ), Status = ErgebnisStatusEnum.Fehler }; }

		/// <summary>
		/// Fehlermeldung is the full exception.ToString; Anzeigetext joins the Message of each
		/// exception down the InnerException chain with no separator, so outer "A" with inner "B"
		/// gives "AB". A null exception yields two empty strings.
		/// </summary>
		protected static FehlerObjekt _FehlerObjektFuer( Exception exception )
		{
			var fehlermeldung = exception == null ? string.Empty : exception.ToString();

			var anzeigetext = string.Empty;
			while( exception != null )
			{
				anzeigetext = anzeigetext + exception.Message;
				exception = exception.InnerException;
			}

			return new FehlerObjekt( fehlermeldung, anzeigetext );
		}
	}
}
