/*
 * Operator strings for Filterkriterium.Operator, mostly SQL comparison keywords such as "IS NULL"
 * or "NOT IN"; Zeitraum is the one value that is not SQL syntax.
 */
namespace GlobaleDefinitionen
{
    public static class Operator
    {
        public static string Gleich = "=";
        public static string Ungleich = "<>";
        public static string KleinerAls = "<";
        public static string KleinerGleich = "<=";
        public static string GroesserGleich = ">=";
        public static string GroesserAls = ">";
        public static string IstNull = "IS NULL";
        public static string IstNichtNull = "IS NOT NULL";
        public static string Like = "LIKE";
        public static string SelectIn = "IN";
        public static string SelectNotIn = "NOT IN";
        public static string Zeitraum = "Zeitraum";
        public static string Between = "BETWEEN";
    }
}
