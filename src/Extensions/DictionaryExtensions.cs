/*
 * Compares two dictionaries by content: the key sets must be identical and each key's values
 * equal, and null equals only null.
 */
using System.Collections.Generic;
using System.Linq;

namespace GlobaleDefinitionen.Extensions
{
    public static class DictionaryExtensions
    {
        public static bool IstGleich<TKey, TValue>(this Dictionary<TKey, TValue> source, Dictionary<TKey, TValue> other, 
            IEqualityComparer<TValue> valueComparer = null)
        {
            if (source == null)
                return other == null;

            if (other == null)
                return false;

            if (source.Count != other.Count)
                return false;

            // With equal counts, these two checks prove the key sets are identical; Except uses
            // default key equality, not the dictionaries' own comparers.
            if (source.Keys.Except(other.Keys).Any())
                return false;

            if (other.Keys.Except(source.Keys).Any())
                return false;

            var comparer = valueComparer ?? EqualityComparer<TValue>.Default;
            return source.All(pair => comparer.Equals(pair.Value, other[pair.Key]));
        }     
    }
}
