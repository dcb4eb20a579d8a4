/*
 * Holds the parameters of a cash journal export: branch key, register number, date range, target
 * path and file name, decimal separator, whether receipt text is included and a smallest key. Each
 * of these is a field whose setter goes through the inherited CheckPropertyChanged with its
 * property name. Equality and the hash code compare every one of these fields plus Mandant and
 * Error, in the same order, so two instances with identical settings match in dictionaries and
 * sets.
 */
using System;
using System.Collections.Generic;
using GlobaleDefinitionen.Interfaces;

namespace GlobaleDefinitionen
{
	public class ExportKassenJournal
		: AbbildungBasis
		, IAbbildung
		, IEquatable<ExportKassenJournal>
	{
		#region Deklarationen

		private int _KeyFili;
		/// <summary>
		/// A byte, so register numbers range from 0 to 255.
		/// </summary>
		private byte _KassenNr;
		private DateTime _DatumVon;
		private DateTime _DatumBis;
		private string _Dateipfad;
		private string _Dateiname;
		private string _Dezimaltrennzeichen;
		private bool _ExportiereBonText;
		private int _KleinsterKeyKast;

		#endregion
		#region Interface IAbbildung

		public int KeyFili
		{
			get { return _KeyFili; }
			set { CheckPropertyChanged( "KeyFili", ref _KeyFili, ref value ); }
		}

		public byte KassenNr
		{
			get { return _KassenNr; }
			set { CheckPropertyChanged( "KassenNr", ref _KassenNr, ref value ); }
		}

		public DateTime DatumVon
		{
			get { return _DatumVon; }
			set { CheckPropertyChanged( "DatumVon", ref _DatumVon, ref value ); }
		}

		public DateTime DatumBis
		{
			get { return _DatumBis; }
			set { CheckPropertyChanged( "DatumBis", ref _DatumBis, ref value );  }
		}

		public string Dateipfad
		{
			get { return _Dateipfad; }
			set { CheckPropertyChanged( "Dateipfad", ref _Dateipfad, ref value ); }
		}

		public string Dateiname
		{
			get { return _Dateiname; }
			set { CheckPropertyChanged( "Dateiname", ref _Dateiname, ref value ); }
		}

		public string Dezimaltrennzeichen
		{
			get { return _Dezimaltrennzeichen; }
			set { CheckPropertyChanged( "Dezimaltrennzeichen", ref _Dezimaltrennzeichen, ref value ); }
		}

		public bool ExportiereBonText
		{
			get { return _ExportiereBonText; }
			set { CheckPropertyChanged( "ExportiereBonText", ref _ExportiereBonText, ref value ); }
		}

		public int KleinsterKeyKast
		{
			get { return _KleinsterKeyKast; }
			set { CheckPropertyChanged( "KleinsterKeyKast", ref _KleinsterKeyKast, ref value ); }
		}

		#endregion
		#region DFZB

		protected override Dictionary<string, object> _ErmittleID()
		{
			throw new NotImplementedException();
		}

		#endregion
		#region Interface IAbbildung

		public override IComparable Kennzeichen
		{
			get { throw new NotImplementedException ( ); }
		}

		public override object Schluessel
		{
			get { throw new NotImplementedException ( ); }
		}

		public override string Bezeichnung
		{
			get { throw new NotImplementedException ( ); }
		}

		/// <summary>
		/// An auto-property, so unlike the fields above it bypasses CheckPropertyChanged.
		/// </summary>
		public byte Mandant { get; set; }

		#endregion
		#region Interface IDataErrorInfo

		public string this[ string columnName ]
		{
			get { throw new NotImplementedException ( ); }
		}

		/// <summary>
		/// The setter is private and nothing in this class assigns it, so it stays null here;
		/// Equals and GetHashCode still include it.
		/// </summary>
		public string Error { get; private set; }

		#endregion
		#region Überschreibungen

		public bool Equals( ExportKassenJournal other )
		{
			if( ReferenceEquals( null, other ) )
				return false;
			if( ReferenceEquals( this, other ) )
				return true;

			return
				_KeyFili == other._KeyFili &&
				_KassenNr == other._KassenNr &&
				_DatumVon.Equals( other._DatumVon ) &&
				_DatumBis.Equals( other._DatumBis ) &&
				_Dateipfad == other._Dateipfad &&
				_Dateiname == other._Dateiname &&
				_Dezimaltrennzeichen == other._Dezimaltrennzeichen &&
				_ExportiereBonText == other._ExportiereBonText &&
                _KleinsterKeyKast == other._KleinsterKeyKast &&
				Mandant == other.Mandant &&
				Error == other.Error;
		}

		public override bool Equals( object obj )
		{
			if( ReferenceEquals( null, obj ) )
				return false;
			if( ReferenceEquals( this, obj ) )
				return true;
			// Requires the exact same runtime type, so a derived instance never equals a base one.
			if( obj.GetType() != GetType() )
				return false;
			return Equals( (ExportKassenJournal) obj );
		}

		public override int GetHashCode()
		{
			// unchecked lets the multiplications wrap on overflow instead of throwing. Example:
			// _KeyFili 1 and KassenNr 2 give 1 * 397 ^ 2 = 399 before the dates are mixed in.
			unchecked
			{
				var hashCode = _KeyFili;
				hashCode = (hashCode * 397) ^ _KassenNr.GetHashCode();
				hashCode = (hashCode * 397) ^ _DatumVon.GetHashCode();
				hashCode = (hashCode * 397) ^ _DatumBis.GetHashCode();
				// Null strings contribute 0, matching Equals, where two nulls compare equal.
				hashCode = (hashCode * 397) ^ (_Dateipfad != null ? _Dateipfad.GetHashCode() : 0);
				hashCode = (hashCode * 397) ^ (_Dateiname != null ? _Dateiname.GetHashCode() : 0);
				hashCode = (hashCode * 397) ^ (_Dezimaltrennzeichen != null ? _Dezimaltrennzeichen.GetHashCode() : 0);
				hashCode = (hashCode * 397) ^ _ExportiereBonText.GetHashCode();
				hashCode = (hashCode * 397) ^ _KleinsterKeyKast;
				hashCode = (hashCode * 397) ^ Mandant.GetHashCode();
				hashCode = (hashCode * 397) ^ (Error != null ? Error.GetHashCode() : 0);
				return hashCode;
			}
		}

		#endregion
	}
}
