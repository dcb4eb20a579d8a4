/*
 * Maps one option record onto AbbildungBasis. An option is identified by its number, user id and
 * PC name, and it stores a typed value as text. Setters pass their backing field and value by
 * reference to CheckPropertyChanged. IstGueltig decides whether a record may be written. Value
 * equality and hashing are built from the backing fields so Opti can be compared and used in
 * hash-based collections. Mandant maps onto opti_mandant, and the validator is one static
 * OptiPruefung.
 */
#region Using

using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using GlobaleDefinitionen.Interfaces;

#endregion

namespace GlobaleDefinitionen
{
	public class Opti : AbbildungBasis, IEquatable<Opti>, IAbbildung
	{
		private byte _opti_mandant;
		private short _opti_option;
		private short _opti_userid;
		private string _opti_pcname;
		private string _opti_bezeichnung;
		private string _opti_typ;
		private string _opti_wert;
		private short _opti_editor;
		private DateTime _opti_editdat;
		private bool? _opti_systemweit;

		#region Properties

		/// <summary>
		/// Kennzeichen and Schluessel return "" and are not serialized.
		/// </summary>
		[IgnoreDataMember]
		public override IComparable Kennzeichen
		{
			get { return ""; }
		}
		
		[IgnoreDataMember]
		public override object Schluessel
		{
			get { return ""; }
		}
		
		/// <summary>
		/// The display text is the stored value, not opti_bezeichnung.
		/// </summary>
		[IgnoreDataMember]
		public override string Bezeichnung
		{
			get { return opti_wert; }
		}

		#endregion

		/// <summary>
		/// Hands the raw opti_wert text to TypCaster.CastStringToT1 for target type T. Any
		/// conversion behaviour, including on null text, is up to that helper.
		/// </summary>
		public T ErmitttleWert<T>()
		{
			return TypCaster.CastStringToT1<T>(opti_wert);
		}
		
		/// <summary>
		/// Returns true only when every one of these holds: opti_option is above 0, opti_pcname is
		/// not null (an empty name passes), opti_bezeichnung, opti_typ and opti_wert are non-empty,
		/// the type code is accepted, opti_systemweit has a value, and Status is Hinzugefuegt.
		/// Example: option 5, pcname "", bezeichnung "A", typ "N", wert "1", systemweit false gives
		/// true while Hinzugefuegt and false once Status is Veraendert.
		/// </summary>
		public override bool IstGueltig()
		{
			if ((opti_option > 0) && (opti_pcname != null)
				&& (!string.IsNullOrEmpty(opti_bezeichnung)) && (!string.IsNullOrEmpty(opti_typ)) && (_OptionstypIstGueltig(opti_typ)) && (!string.IsNullOrEmpty(opti_wert)))
			{
				// With no value for opti_systemweit, control falls through to the final return
				// false.
				if (opti_systemweit.HasValue)
					return Status.Equals(ElementStatus.Hinzugefuegt);
			}

			return false;
		}

		/// <summary>
		/// Uses exact, case-sensitive comparison, so "n" or "N " is rejected. The caller has
		/// already excluded null and empty text.
		/// </summary>
		private bool _OptionstypIstGueltig(string typ)
		{
			return (typ.Equals("C") || typ.Equals("N") || typ.Equals("L") || typ.Equals("D") || typ.Equals("T"));
		}

		/// <summary>
		/// Example: option 5, designation "Drucker", value "1" and status Unveraendert give "5 -
		/// Drucker: 1, Unveraendert".
		/// </summary>
		public override string ToString()
		{
			return $"{opti_option} - {opti_bezeichnung}: {opti_wert}, {Status}";
		}

        /// <summary>
        /// Compares all ten backing fields plus Status. Two options with the same key but a
        /// different value, editor or edit date are therefore not equal. Strings use ordinal,
        /// case-sensitive equality.
        /// </summary>
        public bool Equals(Opti other)
        {
            if (ReferenceEquals(null, other))
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            return _opti_mandant == other._opti_mandant && _opti_option == other._opti_option && _opti_userid == other._opti_userid && string.Equals(_opti_pcname, other._opti_pcname) && string.Equals(_opti_bezeichnung, other._opti_bezeichnung) && string.Equals(_opti_typ, other._opti_typ) && string.Equals(_opti_wert, other._opti_wert) && _opti_editor == other._opti_editor && _opti_editdat.Equals(other._opti_editdat) && _opti_systemweit.Equals(other._opti_systemweit) && Status.Equals(other.Status);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // Requires the exact same runtime type, so an instance of a derived type never equals
            // a plain Opti.
            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((Opti) obj);
        }

        /// <summary>
        /// Folds the same ten fields as Equals, but not Status. Objects that are equal still get
        /// equal hashes, because equal objects share these fields.
        /// </summary>
        public override int GetHashCode()
        {
            // unchecked lets the multiply-by-397 and XOR steps wrap on overflow instead of
            // throwing. Null strings contribute 0, and opti_systemweit hashes to 0 when it has no
            // value.
            unchecked
            {
                var hashCode = _opti_mandant.GetHashCode();
                hashCode = (hashCode * 397) ^ _opti_option.GetHashCode();
                hashCode = (hashCode * 397) ^ _opti_userid.GetHashCode();
                hashCode = (hashCode * 397) ^ (_opti_pcname != null ? _opti_pcname.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (_opti_bezeichnung != null ? _opti_bezeichnung.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (_opti_typ != null ? _opti_typ.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (_opti_wert != null ? _opti_wert.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ _opti_editor.GetHashCode();
                hashCode = (hashCode * 397) ^ _opti_editdat.GetHashCode();
                hashCode = (hashCode * 397) ^ _opti_systemweit.GetHashCode();
                return hashCode;
            }
        }

        /// <summary>
        /// Calls the static object.Equals, which returns true for two nulls and false for exactly
        /// one null, then dispatches to Equals(object). This keeps == from recursing into itself.
        /// </summary>
        public static bool operator ==(Opti left, Opti right)
        {
            return Equals(left, right);
        }

        public static bool operator !=(Opti left, Opti right)
        {
            return !Equals(left, right);
        }

		/// <summary>
		/// The key is three name and value pairs: option, user id and PC name. The client number is
		/// not part of it.
		/// </summary>
		protected override System.Collections.Generic.Dictionary<string, object> _ErmittleID()
		{
			return ErzeugeID("opti_option", opti_option, "opti_userid", opti_userid, "opti_pcname", opti_pcname);
		}

		#region Mandant

		/// <summary>
		/// Reads and writes go through opti_mandant, so setting Mandant also goes through that
		/// property's change handling.
		/// </summary>
		public byte Mandant
		{
			get { return opti_mandant; }
			set { opti_mandant = value; }
		}

		#endregion


		#region opti_mandant

		public byte opti_mandant
		{
			get { return _opti_mandant; }
			set { CheckPropertyChanged("opti_mandant", ref _opti_mandant, ref value);}
		}

		#endregion

		#region opti_option

		public short opti_option
		{
			get { return _opti_option; }
			set { CheckPropertyChanged("opti_option", ref _opti_option, ref value);}
		}

		#endregion

		#region opti_userid

		public short opti_userid
		{
			get { return _opti_userid; }
			set { CheckPropertyChanged("opti_userid", ref _opti_userid, ref value);}
		}

		#endregion

		#region opti_pcname

		public string opti_pcname
		{
			get { return _opti_pcname; }
			set { CheckPropertyChanged("opti_pcname", ref _opti_pcname, ref value);}
		}

		#endregion

		#region opti_bezeichnung

		public string opti_bezeichnung
		{
			get { return _opti_bezeichnung; }
			set { CheckPropertyChanged("opti_bezeichnung", ref _opti_bezeichnung, ref value);}
		}

		#endregion

		#region opti_typ

		public string opti_typ
		{
			get { return _opti_typ; }
			set { CheckPropertyChanged("opti_typ", ref _opti_typ, ref value);}
		}

		#endregion

		#region opti_wert

		public string opti_wert
		{
			get { return _opti_wert; }
			set { CheckPropertyChanged("opti_wert", ref _opti_wert, ref value);}
		}

		#endregion

		#region opti_editor

		public short opti_editor
		{
			get { return _opti_editor; }
			set { CheckPropertyChanged("opti_editor", ref _opti_editor, ref value);}
		}

		#endregion

		#region opti_editdat

		public DateTime opti_editdat
		{
			get { return _opti_editdat; }
			set { CheckPropertyChanged("opti_editdat", ref _opti_editdat, ref value);}
		}

		#endregion

		#region opti_systemweit

		/// <summary>
		/// Nullable, because IstGueltig treats a missing value as invalid rather than as false.
		/// </summary>
		public bool? opti_systemweit
		{
			get { return _opti_systemweit; }
			set { CheckPropertyChanged("opti_systemweit", ref _opti_systemweit, ref value);}
		}

		#endregion

		/// <summary>
		/// A single OptiPruefung, created once and shared by all instances.
		/// </summary>
		private static readonly IPruefung _Pruefung = new OptiPruefung();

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


	public class OptiPruefung : PruefungBasis<Opti>
	{
		#region Overrides of PruefungBasis<Opti>

		/// <summary>
		/// Returns a newly created FehlerObjekt on every call.
		/// </summary>
		public override FehlerObjekt FuehrePruefungenDurch(Opti element, string propertyName)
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
