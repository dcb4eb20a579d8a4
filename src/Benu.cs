/*
 * Benu keeps one record of ids, login, passwords, language and contact fields, and every property
 * stores its value through CheckPropertyChanged under its own name. The identity members
 * Kennzeichen, Schluessel and _ErmittleID all read benu_userid, while Bezeichnung and Anzeigetext
 * are built from the login. Checks live in one shared BenuPruefung, which Error and the string
 * indexer hand to ErmittleFehlermeldung together with this object. Equals and GetHashCode read the
 * same thirteen backing fields, so a field added to one must be added to the other.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
namespace GlobaleDefinitionen
{
    public class Benu : AbbildungBasis, IEquatable<Benu>, IAbbildung
    {
        /// <summary>
        /// Static, so one BenuPruefung is created once and passed by Error and the indexer for
        /// every Benu.
        /// </summary>
        private static readonly IPruefung _Pruefung = new BenuPruefung();

        [IgnoreDataMember]
        public override IComparable Kennzeichen
        {
            // Boxes the short id; short implements IComparable, so two Kennzeichen values compare
            // numerically, e.g. 3 sorts before 12.
            get { return this.benu_userid; }
        }

        [IgnoreDataMember]
        public override object Schluessel
        {
            get { return this.benu_userid; }
        }

        [IgnoreDataMember]
        public override string Bezeichnung
        {
            get { return this.benu_login; }
        }

        [IgnoreDataMember]
        public override string Anzeigetext
        {
            // Joins id and login with one space, e.g. id 7 and login "abc" give "7 abc"; a null
            // login gives "7 " because string concatenation treats null as empty.
            get { return this.benu_userid + " " + this.benu_login; }
        }

        private string _spra_bez;
        public string spra_bez
        {
            get { return this._spra_bez; }
            // Like every setter here, passes the backing field and the new value by reference to
            // CheckPropertyChanged with the property name as a literal string, so renaming a
            // property means changing that literal too.
            set { CheckPropertyChanged("spra_bez", ref this._spra_bez, ref value); }
        }

        /// <summary>
        /// Strings compare through string.Equals, so two nulls match; DateTime and nullable fields
        /// compare through Equals, where two empty nullables are equal. benu_name, benu_email and
        /// benu_telefon are not compared here, and GetHashCode leaves out the same three.
        /// </summary>
        public bool Equals(Benu other)
        {
            if (ReferenceEquals(null, other)) return false;
            if (ReferenceEquals(this, other)) return true;
            return string.Equals(_spra_bez, other._spra_bez) && _benu_userid == other._benu_userid && _benu_recordtyp == other._benu_recordtyp && string.Equals(_benu_login, other._benu_login) && string.Equals(_benu_passwort, other._benu_passwort) && _benu_editor == other._benu_editor && _benu_editdat.Equals(other._benu_editdat) && _benu_anlagedatum.Equals(other._benu_anlagedatum) && _benu_deleditor == other._benu_deleditor && _benu_deldat.Equals(other._benu_deldat) && string.Equals(_benu_domainlogin, other._benu_domainlogin) && string.Equals(_benu_sprache, other._benu_sprache) && string.Equals(_benu_web_passwort, other._benu_web_passwort);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Exact type match, so an instance of a type derived from Benu never equals a plain
            // Benu, even with identical fields.
            if (obj.GetType() != GetType()) return false;
            return Equals((Benu) obj);
        }

        public override int GetHashCode()
        {
            // unchecked lets the multiplication by 397 wrap on overflow instead of throwing; null
            // strings add 0, and so do empty nullables, whose GetHashCode returns 0.
            unchecked
            {
                var hashCode = (_spra_bez != null ? _spra_bez.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ _benu_userid.GetHashCode();
                hashCode = (hashCode * 397) ^ _benu_recordtyp.GetHashCode();
                hashCode = (hashCode * 397) ^ (_benu_login != null ? _benu_login.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (_benu_passwort != null ? _benu_passwort.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ _benu_editor.GetHashCode();
                hashCode = (hashCode * 397) ^ _benu_editdat.GetHashCode();
                hashCode = (hashCode * 397) ^ _benu_anlagedatum.GetHashCode();
                hashCode = (hashCode * 397) ^ _benu_deleditor.GetHashCode();
                hashCode = (hashCode * 397) ^ _benu_deldat.GetHashCode();
                hashCode = (hashCode * 397) ^ (_benu_domainlogin != null ? _benu_domainlogin.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (_benu_sprache != null ? _benu_sprache.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (_benu_web_passwort != null ? _benu_web_passwort.GetHashCode() : 0);
                return hashCode;
            }
        }

        public static bool operator ==(Benu left, Benu right)
        {
            // Static object.Equals makes two nulls equal and one null unequal, and otherwise calls
            // Equals(object), so == compares fields, not references.
            return Equals(left, right);
        }

        public static bool operator !=(Benu left, Benu right)
        {
            return !Equals(left, right);
        }

        protected override Dictionary<string, object> _ErmittleID()
        {
            // The id dictionary has a single entry, keyed by the column name benu_userid.
            return ErzeugeID("benu_userid", this.benu_userid);
        }

        public byte Mandant
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }

        private short _benu_userid;
        /// <summary>
        /// Kennzeichen, Schluessel, _ErmittleID and Anzeigetext all read this value.
        /// </summary>
        public short benu_userid
        {
            get { return this._benu_userid; }
            set { CheckPropertyChanged("benu_userid", ref this._benu_userid, ref value); }
        }

        private byte _benu_recordtyp;
        public byte benu_recordtyp
        {
            get { return this._benu_recordtyp; }
            set { CheckPropertyChanged("benu_recordtyp", ref this._benu_recordtyp, ref value); }
        }

        private string _benu_login;
        /// <summary>
        /// A StringLengthAttribute subclass, so validators that read it reject a login longer than
        /// 20 characters.
        /// </summary>
        [StringLaenge(20)]
        public string benu_login
        {
            get { return this._benu_login; }
            set { CheckPropertyChanged("benu_login", ref this._benu_login, ref value); }
        }

        private string _benu_passwort;
        [StringLaenge(20)]
        public string benu_passwort
        {
            get { return this._benu_passwort; }
            set { CheckPropertyChanged("benu_passwort", ref this._benu_passwort, ref value); }
        }

        private short _benu_editor;
        public short benu_editor
        {
            get { return this._benu_editor; }
            set { CheckPropertyChanged("benu_editor", ref this._benu_editor, ref value); }
        }

        private DateTime _benu_editdat;
        public DateTime benu_editdat
        {
            get { return this._benu_editdat; }
            set { CheckPropertyChanged("benu_editdat", ref this._benu_editdat, ref value); }
        }

        private DateTime _benu_anlagedatum;
        public DateTime benu_anlagedatum
        {
            get { return this._benu_anlagedatum; }
            set { CheckPropertyChanged("benu_anlagedatum", ref this._benu_anlagedatum, ref value); }
        }

        private short? _benu_deleditor;
        public short? benu_deleditor
        {
            get { return this._benu_deleditor; }
            set { CheckPropertyChanged("benu_deleditor", ref this._benu_deleditor, ref value); }
        }

        private DateTime? _benu_deldat;
        public DateTime? benu_deldat
        {
            get { return this._benu_deldat; }
            set { CheckPropertyChanged("benu_deldat", ref this._benu_deldat, ref value); }
        }

        private string _benu_domainlogin;
        [StringLaenge(20)]
        public string benu_domainlogin
        {
            get { return this._benu_domainlogin; }
            set { CheckPropertyChanged("benu_domainlogin", ref this._benu_domainlogin, ref value); }
        }

        private string _benu_sprache;
        [StringLaenge(10)]
        public string benu_sprache
        {
            get { return this._benu_sprache; }
            set { CheckPropertyChanged("benu_sprache", ref this._benu_sprache, ref value); }
        }

        private string _benu_web_passwort;
        [StringLaenge(50)]
        public string benu_web_passwort
        {
            get { return this._benu_web_passwort; }
            set { CheckPropertyChanged("benu_web_passwort", ref this._benu_web_passwort, ref value); }
        }

        private string _benu_name;
        [StringLaenge(60)]
        public string benu_name
        {
            get { return this._benu_name; }
            set { CheckPropertyChanged("benu_name", ref this._benu_name, ref value); }
        }

        private string _benu_email;
        [StringLaenge(80)]
        public string benu_email
        {
            get { return this._benu_email; }
            set { CheckPropertyChanged("benu_email", ref this._benu_email, ref value); }
        }

        private string _benu_telefon;
        [StringLaenge(16)]
        public string benu_telefon
        {
            get { return this._benu_telefon; }
            set { CheckPropertyChanged("benu_telefon", ref this._benu_telefon, ref value); }
        }

        public string Error
        {
            // Passes string.Empty, which BenuPruefung reads as "run every check", so this reports
            // on the whole object.
            get { return ErmittleFehlermeldung(string.Empty, _Pruefung, this); }
        }

        public string this[string columnName]
        {
            // Passes the column name on; BenuPruefung runs only the check whose name matches, e.g.
            // "benu_login" checks only the login.
            get { return ErmittleFehlermeldung(columnName, _Pruefung, this); }
        }
    }
}
