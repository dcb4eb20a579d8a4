/*
 * Describes one filter condition as field name, operator string, value and type, with optional
 * nested criteria and parameters, and serializes as a data contract. The static helpers build a
 * criterion either from a field-name string or from a lambda whose member name becomes
 * Tabellenfeld, and the FilterkriterienFuer variants wrap that single criterion in a list. A date
 * value is held both in Wert and in DatumsWert, and the Wert getter prefers DatumsWert.
 * FilterkriteriumZeitraum adds a ZeitraumTyp on top.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.Serialization;
using GlobaleDefinitionen.Extensions;

namespace GlobaleDefinitionen
{
    /// <summary>
    /// KnownType lets the data contract serializer accept a List&lt;string&gt; in the object-typed
    /// Wert and a FilterkriteriumZeitraum wherever a Filterkriterium is declared.
    /// </summary>
    [DataContract]
    [KnownType(typeof(List<string>))]
    [KnownType(typeof(FilterkriteriumZeitraum))]
    public class Filterkriterium  : IEquatable<Filterkriterium>
    {
        [DataMember]
        public string Tabellenfeld { get; set; }
        [DataMember]
        public string Operator { get; set; }
        private object _Wert;
        [DataMember]
        public object Wert
        {
            get
            {
                // Any non-null DatumsWert wins over _Wert, e.g. after Wert is set to a date,
                // reading Wert returns that date out of DatumsWert.
                return DatumsWert ?? _Wert;
            }
            set
            {
                // A boxed DateTime matches this test too, so every date value is also copied into
                // DatumsWert, and null clears it. Another value leaves DatumsWert as it is: the JSON
                // serializer reads DatumsWert first and then gives the date back in Wert as text.
                if (value == null || value is DateTime?)
                    DatumsWert = ((DateTime?) value);
                _Wert = value;
            }
        }
        [DataMember]
        public Filtertyp Filtertyp { get; set; }
        [DataMember]
        public DateTime? DatumsWert { get; set; }
        /// <summary>
        /// A public field rather than a property, holding nested criteria; it is still serialized
        /// as a data member.
        /// </summary>
        [DataMember]
        public IList<Filterkriterium> FilterListe;
        [DataMember]
        public Dictionary<string, object> Parameter { get; set; }

        /// <summary>
        /// Gives the name of the member the lambda reads, e.g. x =&gt; x.benu_login returns
        /// "benu_login".
        /// </summary>
        public static string GetPropertyname<T>(Expression<Func<T, object>> property)
        {
            return _GetMemberInfo(property).Name;
        }

        private static MemberInfo _GetMemberInfo<T>(Expression<Func<T, object>> property)
        {
            // A member of reference type appears directly as a MemberExpression body.
            var memberExpression = property.Body as MemberExpression;

            if (memberExpression != null)
                return memberExpression.Member;

            // A value-typed member such as x => x.benu_userid is boxed to object, which wraps it
            // in a Convert UnaryExpression; any other body shape makes one of these casts throw
            // InvalidCastException.
            return ((MemberExpression)((UnaryExpression)property.Body).Operand).Member;
        }

        public static Filterkriterium FilterkriteriumFuer<TAbbildung>(Filtertyp filtertyp, string @operator, Expression<Func<TAbbildung, object>> tabellenFeld, object wert)
        {
            return new Filterkriterium
            { 
                Filtertyp = filtertyp,
                Operator = @operator,
                Tabellenfeld = GetPropertyname(tabellenFeld),
                Wert = wert
            };
        }

        public static List<Filterkriterium> FilterkriterienFuer<TAbbildung>(Filtertyp filtertyp, string @operator, Expression<Func<TAbbildung, object>> tabellenFeld, object wert)
        {
            // A one-element list for callers that take a list of criteria.
            return new List<Filterkriterium> { FilterkriteriumFuer(filtertyp, @operator, tabellenFeld, wert) };
        }

        public static Filterkriterium FilterkriteriumFuer(Filtertyp filtertyp, string @operator, string tabellenFeld, object wert)
        {
            return new Filterkriterium
            {
                Filtertyp = filtertyp,
                Operator = @operator,
                Tabellenfeld = tabellenFeld,
                Wert = wert
            };
        }

        public static List<Filterkriterium> FilterkriterienFuer(Filtertyp filtertyp, string @operator, string tabellenFeld, object wert)
        {
            return new List<Filterkriterium> { FilterkriteriumFuer(filtertyp, @operator, tabellenFeld, wert) };
        }

        public override string ToString()
        {
            // E.g. "benu_login = abc"; a null Wert prints as nothing.
            return Tabellenfeld + " " + Operator + " " + Wert;
        }

        public bool Equals(Filterkriterium other)
        {
            if (ReferenceEquals(null, other)) return false;
            if (ReferenceEquals(this, other)) return true;
            // Compares _Wert rather than the Wert getter and compares DatumsWert separately;
            // FilterListe and Parameter go through the IstGleich extension.
            return Equals(_Wert, other._Wert) && FilterListe.IstGleich(other.FilterListe) &&
                   string.Equals(Tabellenfeld, other.Tabellenfeld) && string.Equals(Operator, other.Operator) 
                   && Filtertyp == other.Filtertyp && DatumsWert.Equals(other.DatumsWert) 
                   && Parameter.IstGleich(other.Parameter);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Exact type check, so a FilterkriteriumZeitraum never equals a plain Filterkriterium.
            if (obj.GetType() != GetType()) return false;
            return Equals((Filterkriterium) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Combines fields with the factor 397 inside unchecked, so overflow wraps instead
                // of throwing. FilterListe and Parameter add their counts, as Equals compares their
                // contents.
                var hashCode = (_Wert != null ? _Wert.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (FilterListe != null ? FilterListe.Count : 0);
                hashCode = (hashCode * 397) ^ (Tabellenfeld != null ? Tabellenfeld.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (Operator != null ? Operator.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (int)Filtertyp;
                hashCode = (hashCode * 397) ^ DatumsWert.GetHashCode();
                hashCode = (hashCode * 397) ^ (Parameter != null ? Parameter.Count : 0);
                return hashCode;
            }
        }

        public static bool operator ==(Filterkriterium left, Filterkriterium right)
        {
            // Static object.Equals settles the null cases and then calls Equals(object).
            return Equals(left, right);
        }

        public static bool operator !=(Filterkriterium left, Filterkriterium right)
        {
            return !Equals(left, right);
        }
    }

    /// <summary>
    /// Subtype for time-span criteria; its FilterkriteriumFuer takes the extra ZeitraumTyp and
    /// fills the other members as the base lambda helper does.
    /// </summary>
    [DataContract]
    public class FilterkriteriumZeitraum : Filterkriterium
    {
        [DataMember]
        public FilterkriteriumZeitraumTyp ZeitraumTyp { get; set; }
        public static FilterkriteriumZeitraum FilterkriteriumFuer<TAbbildung>(Filtertyp filtertyp, string @operator, Expression<Func<TAbbildung, object>> tabellenFeld, object wert, FilterkriteriumZeitraumTyp zeitraumTyp)
        {
            return new FilterkriteriumZeitraum
            {
                Filtertyp = filtertyp,
                Operator = @operator,
                Tabellenfeld = GetPropertyname(tabellenFeld),
                Wert = wert,
                ZeitraumTyp = zeitraumTyp
            };
        }
    }
}
