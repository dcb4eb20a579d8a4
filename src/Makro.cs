/*
 * Makro is a record of name, form, editor, Mandant byte, caption, controls, includes, excludes and
 * edit date, each stored through CheckPropertyChanged. Its key is the combination of
 * makro_bezeichnung, makro_formular and makro_editor passed to ErzeugeID, while Kennzeichen and
 * Schluessel return the empty string for every instance. Validation goes through a shared
 * MakroPruefung whose check adds no errors. Equals and GetHashCode both use all nine backing
 * fields.
 */
using System;
using System.Collections.Generic;
using GlobaleDefinitionen.Extensions;
using GlobaleDefinitionen.Interfaces;
using System.Runtime.Serialization;
namespace GlobaleDefinitionen
{
    public class Makro : AbbildungBasis, IMakroFilter, IAbbildung
    {
        /// <summary>
        /// Static, so one MakroPruefung serves every Makro through Error and the indexer.
        /// </summary>
        private static readonly IPruefung _Pruefung = new MakroPruefung();

        [IgnoreDataMember]
        public override IComparable Kennzeichen
        {
            // The same empty string for every Makro, so Kennzeichen and Schluessel cannot tell two
            // instances apart; the real key comes from _ErmittleID.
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
            get
            {
                // The stored name, which can be null.
                return makro_bezeichnung;
            }
        }

        protected override Dictionary<string, object> _ErmittleID()
        {
            // Three name-value pairs, keyed by column name, form the composite id.
            return ErzeugeID("makro_bezeichnung", this.makro_bezeichnung, "makro_formular", this.makro_formular, "makro_editor", this.makro_editor);
        }

        /// <summary>
        /// Forwards to makro_mandant, so setting either one goes through CheckPropertyChanged under
        /// the name makro_mandant.
        /// </summary>
        public byte Mandant
        {
            get
            {
                return this.makro_mandant;
            }
            set
            {
                this.makro_mandant = value;
            }
        }

        private string _makro_bezeichnung;
        public string makro_bezeichnung
        {
            get { return this._makro_bezeichnung; }
            set { CheckPropertyChanged("makro_bezeichnung", ref this._makro_bezeichnung, ref value); }
        }

        private string _makro_formular;
        public string makro_formular
        {
            get { return this._makro_formular; }
            set { CheckPropertyChanged("makro_formular", ref this._makro_formular, ref value); }
        }

        private short _makro_editor;
        public short makro_editor
        {
            get { return this._makro_editor; }
            set { CheckPropertyChanged("makro_editor", ref this._makro_editor, ref value); }
        }

        private byte _makro_mandant;
        public byte makro_mandant
        {
            get { return this._makro_mandant; }
            set { CheckPropertyChanged("makro_mandant", ref this._makro_mandant, ref value); }
        }

        private string _makro_formularcaption;
        public string makro_formularcaption
        {
            get { return this._makro_formularcaption; }
            set { CheckPropertyChanged("makro_formularcaption", ref this._makro_formularcaption, ref value); }
        }

        private string _makro_controls;
        public string makro_controls
        {
            get { return this._makro_controls; }
            set { CheckPropertyChanged("makro_controls", ref this._makro_controls, ref value); }
        }

        private string _makro_includes;
        public string makro_includes
        {
            get { return this._makro_includes; }
            set { CheckPropertyChanged("makro_includes", ref this._makro_includes, ref value); }
        }

        private string _makro_excludes;
        public string makro_excludes
        {
            get { return this._makro_excludes; }
            set { CheckPropertyChanged("makro_excludes", ref this._makro_excludes, ref value); }
        }

        private DateTime _makro_editdat;
        public DateTime makro_editdat
        {
            get { return this._makro_editdat; }
            set { CheckPropertyChanged("makro_editdat", ref this._makro_editdat, ref value); }
        }

        /// <summary>
        /// Protected and without a null check; public callers reach it through Equals(object),
        /// which has already ruled out null and a different type.
        /// </summary>
        protected bool Equals(Makro other)
        {
            return string.Equals(_makro_bezeichnung, other._makro_bezeichnung) && string.Equals(_makro_formular, other._makro_formular) && _makro_editor == other._makro_editor && _makro_mandant == other._makro_mandant && string.Equals(_makro_formularcaption, other._makro_formularcaption) && string.Equals(_makro_controls, other._makro_controls) && string.Equals(_makro_includes, other._makro_includes) && string.Equals(_makro_excludes, other._makro_excludes) && _makro_editdat.Equals(other._makro_editdat);
        }

        /// <summary>
        /// Makro defines no == operator, so == between two Makro objects compares references while
        /// this method compares fields.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Exact type match, so a subclass instance never equals a plain Makro.
            if (obj.GetType() != this.GetType()) return false;
            return Equals((Makro)obj);
        }

        public override int GetHashCode()
        {
            // Hashes the same nine fields Equals compares; overflow wraps inside unchecked.
            unchecked
            {
                var hashCode = (_makro_bezeichnung != null ? _makro_bezeichnung.GetHashCode() : 0);
                hashCode = (hashCode*397) ^ (_makro_formular != null ? _makro_formular.GetHashCode() : 0);
                hashCode = (hashCode*397) ^ _makro_editor.GetHashCode();
                hashCode = (hashCode*397) ^ _makro_mandant.GetHashCode();
                hashCode = (hashCode*397) ^ (_makro_formularcaption != null ? _makro_formularcaption.GetHashCode() : 0);
                hashCode = (hashCode*397) ^ (_makro_controls != null ? _makro_controls.GetHashCode() : 0);
                hashCode = (hashCode*397) ^ (_makro_includes != null ? _makro_includes.GetHashCode() : 0);
                hashCode = (hashCode*397) ^ (_makro_excludes != null ? _makro_excludes.GetHashCode() : 0);
                hashCode = (hashCode*397) ^ _makro_editdat.GetHashCode();
                return hashCode;
            }
        }

        public string Error
        {
            // Hands string.Empty and the shared MakroPruefung to ErmittleFehlermeldung; that check
            // adds no errors for any input.
            get { return ErmittleFehlermeldung(string.Empty, _Pruefung, this); }
        }

        public string this[string columnName]
        {
            get { return ErmittleFehlermeldung(columnName, _Pruefung, this); }
        }
    }
}
