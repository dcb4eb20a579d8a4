/*
 * Validates a Benu for one property name, or for all four checked properties when the name is null
 * or empty. It adds a resource-text error when benu_userid is negative or when benu_login,
 * benu_sprache or benu_domainlogin is null or empty. All errors gather in one FehlerObjekt, which
 * is returned even when it holds none.
 */
using ElvoNex.Resourcen;

namespace GlobaleDefinitionen
{
    public class BenuPruefung : PruefungBasis<Benu>
    {
        public override FehlerObjekt FuehrePruefungenDurch(Benu element, string propertyName)
        {
            var fehler = new FehlerObjekt();

            // A name that matches none of the four blocks, e.g. "benu_name", yields an empty
            // FehlerObjekt.
            if (propertyName == "benu_userid" || string.IsNullOrEmpty(propertyName))
            {
                // Zero passes; only negative ids such as -1 fail.
                if (element.benu_userid < 0)
                {
                    var sResourcen = StaticsResourcen.Resourcen;
                    string text = sResourcen["KennzeichenFehlt"];
                    string caption = sResourcen["KennzeichenFehlt"];
                    // The same resource text serves as both message and caption.
                    fehler.Add(text, caption);
                }
            }
            if (propertyName == "benu_login" || string.IsNullOrEmpty(propertyName))
            {
                if (string.IsNullOrEmpty(element.benu_login))
                {
                    var sResourcen = StaticsResourcen.Resourcen;
                    string text = sResourcen["BezeichnungFehlt"];
                    string caption = sResourcen["BezeichnungFehlt"];
                    fehler.Add(text, caption);
                }
            }
            if (propertyName == "benu_sprache" || string.IsNullOrEmpty(propertyName))
            {
                if (string.IsNullOrEmpty(element.benu_sprache))
                {
                    var sResourcen = StaticsResourcen.Resourcen;
                    string text = sResourcen["SpracheFehlt"];
                    string caption = sResourcen["SpracheFehlt"];
                    fehler.Add(text, caption);
                }
            }
            if (propertyName == "benu_domainlogin" || string.IsNullOrEmpty(propertyName))
            {
                if (string.IsNullOrEmpty(element.benu_domainlogin))
                {
                    var sResourcen = StaticsResourcen.Resourcen;
                    string text = sResourcen["LoginFehlt"];
                    string caption = sResourcen["LoginFehlt"];
                    fehler.Add(text, caption);
                }
            }

            return fehler;
        }
    }
}
