/*
 * Collects Fehler entries for one outcome and renders them as text. Entries are appended straight
 * to the backing list, while reads through Fehlermeldungen, Count and HatFehler first replace that
 * list with a de-duplicated copy, so counts reflect distinct entries only. Text output comes from
 * ToString, Anzeigetext and Fehlermeldung, each joining lines with CRLF. Equality treats the entry
 * lists as sets and also compares EingefuegterSchluessel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using GlobaleDefinitionen.Extensions;

namespace GlobaleDefinitionen
{
	[ DataContract ] public class FehlerObjekt
		: IFehlerObjekt
		, IEquatable<FehlerObjekt>
	{
		#region Deklarationen

		private List<Fehler> _Fehlermeldungen;

		#endregion
		#region Properties

		public int Count
		{
			// Reads through the de-duplicating getter: two Add("x") calls leave two equal entries,
			// and Count returns 1.
			get { return Fehlermeldungen.Count; }
		}

		#endregion
		#region Konstruktoren

		public FehlerObjekt()
		{
			_Fehlermeldungen = new List<Fehler>();
		}

		/// <summary>
		/// The message and display text go into a single entry; the display text defaults to null.
		/// </summary>
		public FehlerObjekt ( string fehlermeldung, string anzeigetext = null ,
			FehlerNummer fehlerNummer = FehlerNummer.Undefiniert )
		{
			_Fehlermeldungen = new List<Fehler>
			                   {
				                   new Fehler
				                   {
					                   Fehlermeldung = fehlermeldung,
					                   Anzeigetext = anzeigetext,
					                   Fehlernummer = fehlerNummer
				                   }
			                   };
		}

		/// <summary>
		/// The enum name becomes the message; Anzeigetext stays null.
		/// </summary>
		public FehlerObjekt(FehlerNummer fehlernummer)
		{
			_Fehlermeldungen = new List<Fehler>
			                   {
				                   new Fehler
				                   {
					                   Fehlernummer = fehlernummer,
					                   Fehlermeldung = fehlernummer.ToString()
				                   }
			                   };
		}

		public FehlerObjekt(List<Fehler> fehlermeldungen)
		{
			// Stores the caller's list itself; the first read of Fehlermeldungen swaps in a new
			// de-duplicated list, after which the two are independent. With null, the getter
			// returns null and Count throws.
			_Fehlermeldungen = fehlermeldungen;
		}

		#endregion
		#region Interface IFehlerObjekt

		[ DataMember ] public List<Fehler> Fehlermeldungen
		{
			get
			{
				// Duplicates are dropped from the stored list.
				_Fehlermeldungen = _Fehlermeldungen?.Distinct().ToList();
				return _Fehlermeldungen;
			}
			set { _Fehlermeldungen = value; }
		}

		public void Add ( Fehler fehler )
		{
			// Writes to the backing list directly, so duplicates remain until the next read
			// through the getter.
			_Fehlermeldungen.Add ( fehler );
		}

		public void Add(string fehlermeldung, string anzeigetext = null)
		{
			_Fehlermeldungen.Add(new Fehler
			{
				Fehlermeldung = fehlermeldung,
				Anzeigetext = anzeigetext
			});
		}

		public void Add(string anzeigetext, FehlerNummer fehlerNummer)
		{
			// The one text serves as both message and display text.
			_Fehlermeldungen.Add(new Fehler
			{
				Fehlermeldung = anzeigetext,
				Anzeigetext = anzeigetext,
				Fehlernummer = fehlerNummer
			});
		}

		public void AddRange(IEnumerable<Fehler> fehler)
		{
			_Fehlermeldungen.AddRange(fehler);
		}

		/// <summary>
		/// A null argument throws on Count; entries are copied as references, so both objects share
		/// the same Fehler instances.
		/// </summary>
		public void AddRange(FehlerObjekt fehlerObjekt)
		{
			if (fehlerObjekt.Count > 0)
			{
				_Fehlermeldungen.AddRange(fehlerObjekt.Fehlermeldungen);
			}
		}

		public bool HatFehler()
		{
			// True as soon as one distinct entry exists.
			return Fehlermeldungen.Count > 0;
		}

		public void ProvideAnzeigeText()
		{
			// Runs only when no entry has a non-empty Anzeigetext; then entries the
			// IsNullOrWhiteSpace extension flags get their Fehlermeldung as display text. The
			// Fehler objects are changed in place, so other holders of them see the change.
			if (Anzeigetext() == string.Empty)
			{
				Fehlermeldungen = Fehlermeldungen.Select(fehler =>
				{
					if (fehler.Anzeigetext.IsNullOrWhiteSpace())
					{
						fehler.Anzeigetext = fehler.Fehlermeldung;
					}
					return fehler;
				}).ToList();
			}
		}

		public void AddRange ( IEnumerable<string> fehler )
		{
			// Every string becomes a message with an empty display text.
			fehler.Each ( x => Add ( x, string.Empty ) );
		}

		public override string ToString()
		{
			// Uses each entry's message, falling back to Anzeigetext when the message is blank,
			// then drops blanks; duplicates are kept since the backing list is read directly.
			// Entries ("a", null), ("", "b"), (null, null) give "a\r\nb\r\n", and an empty list
			// gives "\r\n".
			var liste = _Fehlermeldungen.Select(x => string.IsNullOrWhiteSpace(x.Fehlermeldung) ? x.Anzeigetext : x.Fehlermeldung).Where(x => !string.IsNullOrWhiteSpace(x)).ToList();

			return string.Join("\r\n", liste) + "\r\n";
		}

        public string Anzeigetext()
        {
			// Each distinct non-empty display text is followed by CRLF; with none the result is
			// the empty string, which ProvideAnzeigeText tests for.
			return _Fehlermeldungen.Distinct().Aggregate("", (text, fehler) => text + (string.IsNullOrEmpty(fehler.Anzeigetext) ? string.Empty : fehler.Anzeigetext + "\r\n"));
        }

		public string Fehlermeldung()
		{
			// Distinct non-blank messages; the trailing CRLF is appended even when the list is
			// empty.
			var liste = _Fehlermeldungen.Where ( x => !string.IsNullOrWhiteSpace ( x.Fehlermeldung ) ).Select ( x => x.Fehlermeldung ).Distinct().ToList();
			return string.Join("\r\n", liste) + "\r\n";
		}

		/// <summary>
		/// Part of equality and of the hash code.
		/// </summary>
		[ DataMember ] public string EingefuegterSchluessel { get; set; }

		public bool Equals( FehlerObjekt other )
		{
			if( ReferenceEquals( null, other ) )
				return false;
			if( ReferenceEquals( this, other ) )
				return true;

			return _SindDieListenIdentisch(other)
				&& string.Equals(EingefuegterSchluessel, other.EingefuegterSchluessel);
		}

		/// <summary>
		/// Null and empty lists count as the same. Otherwise each side must contain every entry of
		/// the other, so order is ignored: {a, b} equals {b, a}.
		/// </summary>
		private bool _SindDieListenIdentisch(FehlerObjekt other)
		{
			if(Fehlermeldungen != null && Fehlermeldungen.Count > 0 && (other.Fehlermeldungen == null || other.Fehlermeldungen.Count == 0))
			{
				return false;
			}

			if(other.Fehlermeldungen != null && other.Fehlermeldungen.Count > 0 &&
			   (Fehlermeldungen == null || Fehlermeldungen.Count == 0))
			{
				return false;
			}

			var result = true;
			if(Fehlermeldungen != null && Fehlermeldungen.Count > 0)
			{
				result = Fehlermeldungen.All(other.Fehlermeldungen.Contains) && other.Fehlermeldungen.All(Fehlermeldungen.Contains);
			}

			return result;
		}

		public override bool Equals( object obj )
		{
			if( ReferenceEquals( null, obj ) )
				return false;
			if( ReferenceEquals( this, obj ) )
				return true;
			// Requires the exact same runtime type.
			if( obj.GetType() != GetType() )
				return false;
			return Equals( (FehlerObjekt) obj );
		}

		public override int GetHashCode()
		{
			unchecked
			{
				// Hashes the distinct entries regardless of order, as Equals compares the lists as
				// sets.
				return ( _Fehlermeldungen != null ? _Fehlermeldungen.Distinct().Aggregate( 0, ( hash, fehler ) => hash ^ ( fehler != null ? fehler.GetHashCode() : 0 ) ) : 0 ) * 397 ^ ( EingefuegterSchluessel != null ? EingefuegterSchluessel.GetHashCode() : 0 );
			}
		}

        #endregion
    }
}
