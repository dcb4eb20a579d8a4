/*
 * Check for Ferg whose override skips the base rules and annotations and returns an empty error
 * object.
 */
namespace GlobaleDefinitionen
{
    public class FergPruefung : PruefungBasis<Ferg>
    {
        public override FehlerObjekt FuehrePruefungenDurch(Ferg element, string propertyName)
        {
            var fehlerObjekt = new FehlerObjekt();

            return fehlerObjekt;
        }
    }
}
