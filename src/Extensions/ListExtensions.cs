using System.Collections.Generic;
using System.Linq;

namespace GlobaleDefinitionen.Extensions
{
    public static class ListExtensions
    {
        public static void AddRange<T>(this IList<T> liste, IEnumerable<T> range)
        {
            if (liste == null || range == null)
            {
                return;
            }

            foreach (var objekt in range)
            {
                liste.Add(objekt);
            }
        }

        public static bool IstGleich<T>(this IList<T> liste, IList<T> other)
        {
            if (liste == null)
            {
                return other == null;
            }

            // Two empty lists are equal, but an empty list and null are not.
            if (liste.Count == 0)
            {
                return other != null && other.Count == 0;
            }

            if (liste.Count > 0)
            {
                if (other == null || other.Count == 0)
                {
                    return false;
                }
            }

            // Order does not matter, but each value must occur as often in both lists: [1,1,2] and
            // [1,2,2] differ. Each count is linear, so the whole check is quadratic.
            return liste.Count == other.Count &&
                   liste.All(x => liste.Count(y => Equals(x, y)) == other.Count(y => Equals(x, y)));
        }
    }
}
