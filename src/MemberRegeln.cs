/*
 * A list of MemberRegel rules bound to one member, whose name is taken from a lambda at
 * construction. PruefeRegeln runs every rule when the requested property matches that name or is
 * null or empty. Each failed rule becomes an error, and its Feld is recorded in FehlerhafteFelder.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using GlobaleDefinitionen.Extensions;
namespace GlobaleDefinitionen
{
    public class MemberRegeln<T> : List<MemberRegel<T>>
    {
        private readonly string _MemberName;
        private List<string> _FehlerhafteFelder;

        public string MemberName
        {
            get { return _MemberName; }
        }

        public List<string> FehlerhafteFelder
        {
            get { return _FehlerhafteFelder; }
        }

        public MemberRegeln(Expression<Func<T, object>> member,
            IEnumerable<MemberRegel<T>> regeln)
        {
            _MemberName = member.GetMemberInfo().Name;
            AddRange(regeln);
        }

        public IEnumerable<Fehler> PruefeRegeln(T element, string propertyName)
        {
            var fehler = new FehlerObjekt();
            // Replaced on every call, so FehlerhafteFelder reflects only the last check and is
            // null before the first; a name that does not match leaves it empty. E.g. two rules
            // with one failing give one message and one field.
            _FehlerhafteFelder = new List<string>();

            if (propertyName == _MemberName || string.IsNullOrEmpty(propertyName))
            {
                ForEach(regel =>
                {
                    if (regel.IstErfuellt(element))
                        return;

                    this._FuegeFehlerHinzu(fehler, regel, element);
                    _FehlerhafteFelder.Add(regel.Feld);
                });
            }
            return fehler.Fehlermeldungen;
        }

        /// <summary>
        /// Virtual so a subclass can change how a failure is recorded.
        /// </summary>
        protected virtual void _FuegeFehlerHinzu(FehlerObjekt fehler, MemberRegel<T> regel, T element)
        {
            fehler.Add(regel.FehlerMeldung, regel.Anzeigetext);
        }
    }
}
