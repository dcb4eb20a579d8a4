/*
 * Validation for Makro that accepts everything: it returns a new, empty FehlerObjekt for any
 * element and property name.
 */
namespace GlobaleDefinitionen
{
    public class MakroPruefung: PruefungBasis<Makro>
    {
        public override FehlerObjekt FuehrePruefungenDurch(Makro element, string propertyName)
        {
            var fehler = new FehlerObjekt();

            return fehler;
        }
    }
}
