/*
 * Maps a record with an integer id, user name, password and three URL fields onto AbbildungBasis
 * so it can serve as an IAbbildung. Every setter passes its backing field and the incoming value
 * by reference to CheckPropertyChanged. The record's ID comes only from iszu_id. Validation
 * requests from Error and from the indexer go to ErmittleFehlermeldung with one static
 * IszuPruefung, which every instance shares.
 */
#region Using

using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using GlobaleDefinitionen.Interfaces;

#endregion

namespace GlobaleDefinitionen
{
	public class Iszu : AbbildungBasis, IAbbildung
	{
		private int _iszu_id;
		private string _iszu_benutzer;
		private string _iszu_passwort;
		private string _iszu_url1;
		private string _iszu_url2;
		private string _iszu_url3;

		#region Properties

		/// <summary>
		/// These overrides return string.Empty, and IgnoreDataMember keeps them out of serialized
		/// data.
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
		/// iszu_id is an int, so an unset record still has ID value 0 rather than null.
		/// </summary>
		protected override System.Collections.Generic.Dictionary<string, object> _ErmittleID()
		{
			return ErzeugeID("iszu_id", iszu_id);
		}

		#region Mandant

		/// <summary>
		/// The getter always reports 0, and the setter has no effect.
		/// </summary>
		public byte Mandant
		{
			get { return 0; }
			set { }
		}

		#endregion

		#region iszu_id

		/// <summary>
		/// The value field is typed int, so CheckPropertyChanged receives an int by reference here,
		/// while the other setters pass strings.
		/// </summary>
		public int iszu_id
		{
			get { return _iszu_id; }
			set { CheckPropertyChanged("iszu_id", ref _iszu_id, ref value);}
		}

		#endregion

		#region iszu_benutzer

		public string iszu_benutzer
		{
			get { return _iszu_benutzer; }
			set { CheckPropertyChanged("iszu_benutzer", ref _iszu_benutzer, ref value);}
		}

		#endregion

		#region iszu_passwort

		public string iszu_passwort
		{
			get { return _iszu_passwort; }
			set { CheckPropertyChanged("iszu_passwort", ref _iszu_passwort, ref value);}
		}

		#endregion

		#region iszu_url1

		public string iszu_url1
		{
			get { return _iszu_url1; }
			set { CheckPropertyChanged("iszu_url1", ref _iszu_url1, ref value);}
		}

		#endregion

		#region iszu_url2

		public string iszu_url2
		{
			get { return _iszu_url2; }
			set { CheckPropertyChanged("iszu_url2", ref _iszu_url2, ref value);}
		}

		#endregion

		#region iszu_url3

		public string iszu_url3
		{
			get { return _iszu_url3; }
			set { CheckPropertyChanged("iszu_url3", ref _iszu_url3, ref value);}
		}

		#endregion

		/// <summary>
		/// Static readonly validator, created once and reused by every Iszu.
		/// </summary>
		private static readonly IPruefung _Pruefung = new IszuPruefung();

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

	public class IszuPruefung : PruefungBasis<Iszu>
	{
		#region Overrides of PruefungBasis<Iszu>

		/// <summary>
		/// Each call starts from a new FehlerObjekt, whatever propertyName it receives.
		/// </summary>
		public override FehlerObjekt FuehrePruefungenDurch(Iszu element, string propertyName)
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
