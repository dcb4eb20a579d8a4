/*
 * Holds one rule for a T: a predicate plus the message, display text and field name reported when
 * it fails; IstErfuellt runs the predicate, and true means the rule is met.
 */
using System;
namespace GlobaleDefinitionen
{
    public class MemberRegel<T>
    {
        private readonly Func<T, bool> _Regel;
        private readonly string _FehlerMeldung;
        private readonly string _Anzeigetext;
        private readonly string _Feld;

        public string FehlerMeldung
        {
            get { return _FehlerMeldung; }
        }

        public string Anzeigetext
        {
            get { return _Anzeigetext; }
        }

        public string Feld
        {
            get { return _Feld; }
        }

        public MemberRegel(Func<T, bool> regel, string fehlerMeldung, string anzeigetext, string feld)
        {
            // All four values are fixed at construction, and none is checked for null.
            _Regel = regel;
            _FehlerMeldung = fehlerMeldung;
            _Feld = feld;
            _Anzeigetext = anzeigetext;
        }

        public bool IstErfuellt(T element)
        {
            return _Regel(element);
        }
    }
}
