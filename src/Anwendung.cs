/*
 * Keeps two process-wide static values, Land and Hauswaehrung, readable and writable from
 * anywhere.
 */
namespace GlobaleDefinitionen
{
    public class Anwendung
    {
        #region Exit

        public static string Land;

        #endregion

        #region Properties

        public static string Hauswaehrung { set; get; }

        #endregion
    }
}
