/*
 * Gives the default of a value's static type, and a null-tolerant equality check in which two
 * nulls match and a null never matches a value.
 */
namespace GlobaleDefinitionen.Extensions
{
    public static class ObjectExtensions
    {
        public static T DefaultValue<T>(this T value)
        {
            return default(T);
        }

        public static bool IstGleich(this object org, object vergl)
        {
            if (org == null && vergl == null)
            {
                return true;
            }

            // A non-null org decides through its own Equals, so a type's override of Equals sets
            // the result.
            return org != null && org.Equals(vergl);
        }
    }
}
