/*
 * Maps a record linking a dealer id to a server name and a database name onto AbbildungBasis as an
 * IAbbildung. Each setter passes its backing field and the new value by reference to
 * CheckPropertyChanged. _ErmittleID keys the record by isvr_haendlerid only, so server and
 * database name play no part in identity. Error and the indexer forward to ErmittleFehlermeldung
 * with a single static IsvrPruefung.
 */
#region Using

using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using GlobaleDefinitionen.Interfaces;

#endregion

namespace GlobaleDefinitionen
{
	public class Isvr : AbbildungBasis, IAbbildung
	{
		private string _isvr_servername;
		private string _isvr_haendlerid;
		private string _isvr_datenbankname;

		#region Properties

		/// <summary>
		/// Kennzeichen, Schluessel and Bezeichnung all return string.Empty and are not serialized.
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
		/// One name and value pair, so the ID is null whenever isvr_haendlerid is unset.
		/// </summary>
		protected override System.Collections.Generic.Dictionary<string, object> _ErmittleID()
		{
			return ErzeugeID("isvr_haendlerid", isvr_haendlerid);
		}

		#region Mandant

		/// <summary>
		/// Always reports client 0 and ignores assignments.
		/// </summary>
		public byte Mandant
		{
			get { return 0; }
			set { }
		}

		#endregion

		#region isvr_servername

		public string isvr_servername
		{
			get { return _isvr_servername; }
			set { CheckPropertyChanged("isvr_servername", ref _isvr_servername, ref value);}
		}

		#endregion

		#region isvr_haendlerid

		public string isvr_haendlerid
		{
			get { return _isvr_haendlerid; }
			set { CheckPropertyChanged("isvr_haendlerid", ref _isvr_haendlerid, ref value);}
		}

		#endregion

		#region isvr_datenbankname

		public string isvr_datenbankname
		{
			get { return _isvr_datenbankname; }
			set { CheckPropertyChanged("isvr_datenbankname", ref _isvr_datenbankname, ref value);}
		}

		#endregion

		/// <summary>
		/// One validator shared by every Isvr instance.
		/// </summary>
		private static readonly IPruefung _Pruefung = new IsvrPruefung();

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

	public class IsvrPruefung : PruefungBasis<Isvr>
	{
		#region Overrides of PruefungBasis<Isvr>

		/// <summary>
		/// Returns a new FehlerObjekt for each call, for a single property name or for an empty
		/// name.
		/// </summary>
		public override FehlerObjekt FuehrePruefungenDurch(Isvr element, string propertyName)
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
