/*
 * Turns a bool into the text "1" for true and "0" for false.
 */
namespace GlobaleDefinitionen.Extensions
{
    public static class BoolExtensions
    {
        public static string BoolToString(this bool wert)
        {
            return wert ? "1" : "0";
        }
    }
}
