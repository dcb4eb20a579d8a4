/*
 * Adds a typed payload Inhalt to Ergebnis; each static factory sets Status and Fehler, and the
 * text and exception overloads wrap their input in a FehlerObjekt before reaching the
 * FehlerObjekt-taking overload.
 */
using System.Runtime.Serialization;

namespace GlobaleDefinitionen
{
	[ DataContract ] public class Ergebnis<T> : Ergebnis
	{
		[ DataMember ] public T Inhalt { get; set; }

		/// <summary>
		/// Success here carries an empty FehlerObjekt, whereas the non-generic Ergebnis.Erfolg
		/// leaves Fehler null.
		/// </summary>
		public static Ergebnis<T> Erfolg( T inhalt ) { return Erfolg( inhalt, new FehlerObjekt() ); }
		/// <summary>
		/// The one text becomes both Fehlermeldung and Anzeigetext of a success that still reports
		/// a message.
		/// </summary>
		public static Ergebnis<T> Erfolg( T inhalt, string fehler ) { return Erfolg( inhalt, new FehlerObjekt( fehler, fehler ) ); }
		public static Ergebnis<T> Erfolg( T inhalt, FehlerObjekt fehler ) { return new Ergebnis<T> { Inhalt = inhalt, Fehler = fehler, Status = ErgebnisStatusEnum.Erfolg }; }
		public static Ergebnis<T> Fehlschlag( string fehler, T inhalt = default( T ) ) { return Fehlschlag( new FehlerObjekt( fehler, fehler ), inhalt ); }
		public static Ergebnis<T> Fehlschlag( System.Exception exception ) { return Fehlschlag( _FehlerObjektFuer( exception ), default( T ) ); }
		public static Ergebnis<T> Fehlschlag( FehlerObjekt fehler, T inhalt = default( T ) ) { return new Ergebnis<T> { Fehler = fehler, Inhalt = inhalt, Status = ErgebnisStatusEnum.Fehler }; }
		public static Ergebnis<T> UnerwarteterFehler( string fehler ) { return UnerwarteterFehler( new FehlerObjekt( fehler, fehler ) ); }
		/// <summary>
		/// Inhalt stays default(T) for unexpected errors, since no payload can be passed.
		/// </summary>
		public static Ergebnis<T> UnerwarteterFehler( FehlerObjekt fehler ) { return new Ergebnis<T> { Fehler = fehler, Status = ErgebnisStatusEnum.UnerwarteterFehler }; }
	}
}
