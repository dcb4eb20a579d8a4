/*
 * Persistent entity for a configurable list entry: tenant, key, order, list type, designation,
 * list reference, editor, edit date, visibility, mandatory flag and area, each a field whose
 * setter goes through the inherited CheckPropertyChanged with its property name. Identity for the
 * inherited ID handling comes from key, order and list type, while Equals and GetHashCode compare
 * all eleven fields. Validation texts for IDataErrorInfo come from ErmittleFehlermeldung with one
 * FergPruefung instance shared by all Ferg objects.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace GlobaleDefinitionen
{
	public class Ferg
		: AbbildungBasis
		, IEquatable<Ferg>
		, IAbbildung
	{
		#region Deklarationen

		private byte _ferg_mandant;
		private int _ferg_key_ferg;
		private short _ferg_reihenfolge;
		private string _ferg_listentyp;
		private string _ferg_bezeichnung;
		private short _ferg_listenreferenz;
		private short _ferg_editor;
		private DateTime _ferg_editdat;
		private bool _ferg_sichtbar;
		private bool _ferg_istpflichtfeld;
		private string _ferg_bereich;

		#endregion
		#region Interface IAbbildung

		[ IgnoreDataMember ] public override IComparable Kennzeichen
		{
			// Every instance returns the empty string here, so Kennzeichen never tells two Ferg
			// objects apart.
			get { return string.Empty; }
		}

		[ IgnoreDataMember ] public override object Schluessel
		{
			// Returns the integer key boxed as object.
			get { return ferg_key_ferg; }
		}

		[ IgnoreDataMember ] public override string Bezeichnung
		{
			get { return ferg_bezeichnung; }
		}

		public override string ToString()
		{
			// Leaves out tenant, editor, edit date and the mandatory flag; Status is the inherited
			// one.
			return
				string.Format ( "Bez. {0}, KeyFerg {1}, Reihenfolge {2}, Listentyp {3}, Listenreferenz {4}, Bereich {5}, Sichtbar {6}, Status {7}",
                   ferg_bezeichnung,
                   ferg_key_ferg,
                   ferg_reihenfolge,
                   ferg_listentyp,
                   ferg_listenreferenz,
                   ferg_bereich,
                   ferg_sichtbar,
                   Status );
		}

		public bool Equals(Ferg other)
		{
			if (ReferenceEquals(null, other)) return false;
			if (ReferenceEquals(this, other)) return true;
			// Compares all eleven fields, including editor and edit date, so two rows with the
			// same key but different edit data are not equal.
			return _ferg_mandant == other._ferg_mandant && _ferg_key_ferg == other._ferg_key_ferg && _ferg_reihenfolge == other._ferg_reihenfolge && string.Equals(_ferg_listentyp, other._ferg_listentyp) && string.Equals(_ferg_bezeichnung, other._ferg_bezeichnung) && _ferg_listenreferenz == other._ferg_listenreferenz && _ferg_editor == other._ferg_editor && _ferg_editdat.Equals(other._ferg_editdat) && _ferg_sichtbar.Equals(other._ferg_sichtbar) && _ferg_istpflichtfeld.Equals(other._ferg_istpflichtfeld) && string.Equals(_ferg_bereich, other._ferg_bereich);
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj)) return false;
			if (ReferenceEquals(this, obj)) return true;
			// Requires the exact same runtime type.
			if (obj.GetType() != GetType()) return false;
			return Equals((Ferg) obj);
		}

		public override int GetHashCode()
		{
			unchecked
			{
				// unchecked lets the 397-multiplications wrap instead of throwing; null strings
				// contribute 0, in line with Equals.
				var hashCode = _ferg_mandant.GetHashCode();
				hashCode = (hashCode*397) ^ _ferg_key_ferg;
				hashCode = (hashCode*397) ^ _ferg_reihenfolge.GetHashCode();
				hashCode = (hashCode*397) ^ (_ferg_listentyp != null ? _ferg_listentyp.GetHashCode() : 0);
				hashCode = (hashCode*397) ^ (_ferg_bezeichnung != null ? _ferg_bezeichnung.GetHashCode() : 0);
				hashCode = (hashCode*397) ^ _ferg_listenreferenz.GetHashCode();
				hashCode = (hashCode*397) ^ _ferg_editor.GetHashCode();
				hashCode = (hashCode*397) ^ _ferg_editdat.GetHashCode();
				hashCode = (hashCode*397) ^ _ferg_sichtbar.GetHashCode();
				hashCode = (hashCode*397) ^ _ferg_istpflichtfeld.GetHashCode();
				hashCode = (hashCode*397) ^ (_ferg_bereich != null ? _ferg_bereich.GetHashCode() : 0);
				return hashCode;
			}
		}

		public static bool operator ==(Ferg left, Ferg right)
		{
			// Null-safe through object.Equals: two nulls are equal, one null is not.
			return Equals(left, right);
		}

		public static bool operator !=(Ferg left, Ferg right)
		{
			return !Equals(left, right);
		}

		#endregion
		#region DFZB

		protected override Dictionary<string, object> _ErmittleID()
		{
			// Name/value pairs in alternating order: key, order and list type together form the
			// identity, not the key alone.
			return ErzeugeID( new object[]
			                  {
				                  "ferg_key_ferg", ferg_key_ferg,
				                  "ferg_reihenfolge", ferg_reihenfolge,
				                  "ferg_listentyp", ferg_listentyp
			                  } );
		}

		#endregion
		#region Interface IDataErrorInfo

		/// <summary>
		/// Static and readonly, so every Ferg shares this one validator; per-object data reaches it
		/// only through the arguments of ErmittleFehlermeldung.
		/// </summary>
		private static readonly IPruefung _Pruefung = new FergPruefung();

		public byte Mandant
		{
			// Mirrors ferg_mandant; setting it goes through ferg_mandant's setter, so the change
			// is reported under the name "ferg_mandant".
			get { return ferg_mandant; }
			set{ ferg_mandant = value;}
		}

		public byte ferg_mandant
		{
			get { return _ferg_mandant; }
			set { CheckPropertyChanged( "ferg_mandant", ref _ferg_mandant, ref value ); }
		}

		public int ferg_key_ferg
		{
			get { return _ferg_key_ferg; }
			set { CheckPropertyChanged( "ferg_key_ferg", ref _ferg_key_ferg, ref value ); }
		}

		public short ferg_reihenfolge
		{
			get { return _ferg_reihenfolge; }
			set { CheckPropertyChanged( "ferg_reihenfolge", ref _ferg_reihenfolge, ref value ); }
		}

		[StringLaenge(10)]
		public string ferg_listentyp
		{
			get { return _ferg_listentyp; }
			set { CheckPropertyChanged( "ferg_listentyp", ref _ferg_listentyp, ref value ); }
		}

		[ StringLaenge ( 50 ) ]
		public string ferg_bezeichnung
		{
			get { return _ferg_bezeichnung; }
			set { CheckPropertyChanged( "ferg_bezeichnung", ref _ferg_bezeichnung, ref value ); }
		}

		public short ferg_listenreferenz
		{
			get { return _ferg_listenreferenz; }
			set { CheckPropertyChanged( "ferg_listenreferenz", ref _ferg_listenreferenz, ref value ); }
		}

		public short ferg_editor
		{
			get { return _ferg_editor; }
			set { CheckPropertyChanged( "ferg_editor", ref _ferg_editor, ref value ); }
		}

		public DateTime ferg_editdat
		{
			get { return _ferg_editdat; }
			set { CheckPropertyChanged( "ferg_editdat", ref _ferg_editdat, ref value ); }
		}

		public bool ferg_sichtbar
		{
			get { return _ferg_sichtbar; }
			set { CheckPropertyChanged( "ferg_sichtbar", ref _ferg_sichtbar, ref value ); }
		}

		public bool ferg_istpflichtfeld
		{
			get { return _ferg_istpflichtfeld; }
			set { CheckPropertyChanged( "ferg_istpflichtfeld", ref _ferg_istpflichtfeld, ref value ); }
		}

		[StringLaenge(30)]
		public string ferg_bereich
		{
			get { return _ferg_bereich; }
			set { CheckPropertyChanged( "ferg_bereich", ref _ferg_bereich, ref value ); }
		}

		public string Error
		{
			// The empty column name asks for the message of the whole object, while the indexer
			// below asks for one property.
			get { return ErmittleFehlermeldung( string.Empty, _Pruefung, this ); }
		}

		public string this[ string columnName ]
		{
			get { return ErmittleFehlermeldung( columnName, _Pruefung, this ); }
		}

		#endregion
	}
}
