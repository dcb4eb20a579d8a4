/*
 * Sequence helpers: null-tolerant existence checks and iteration, lazy removal of duplicates by
 * key, and a non-recursive depth-first flattening of a tree given a child selector.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace GlobaleDefinitionen.Extensions
{
    public static class EnumerableExtensions
    {
        public static IEnumerable<TSource> DistinctBy<TSource, TKey>(this IEnumerable<TSource> source, Func<TSource, TKey> keySelector)
        {
            var knownKeys = new HashSet<TKey>();
            // The set is captured by the returned query and fills during enumeration, so the first
            // element per key wins, and enumerating the result a second time yields nothing.
            return source.Where(element => knownKeys.Add(keySelector(element)));
        }

        public static bool Contains<T>(this IEnumerable<T> enumerable, Predicate<T> predicate)
        {
            return enumerable != null && enumerable.Any(item => predicate(item));
        }

        public static bool HatElemente<T>(this IEnumerable<T> enumerable)
        {
            return enumerable != null && enumerable.Any();
        }

        /// <summary>
        /// For lists, Count is read instead of starting an enumeration.
        /// </summary>
        public static bool HatElemente<T>(this List<T> liste)
        {
            return liste != null && liste.Count > 0;
        }

        public static void Each<T>(this IEnumerable<T> enumerable, Action<T> action)
        {
            if (enumerable == null || action == null) return;
            foreach (var item in enumerable)
            {
                action(item);
            }
        }
        /// <summary>
        /// Pre-order walk in which each item is yielded before its children, and a null child set
        /// marks a leaf. For roots A and B, where A has children A1 and A2, the output is A, A1,
        /// A2, B.
        /// </summary>
        public static IEnumerable<T> Expand<T>(this IEnumerable<T> source, Func<T, IEnumerable<T>> elementSelector)
        {
            var stack = new Stack<IEnumerator<T>>();
            var e = source.GetEnumerator();
            try
            {
                while (true)
                {
                    while (e.MoveNext())
                    {
                        var item = e.Current;
                        yield return item;
                        // The selector runs only after the consumer moves past the item.
                        var elements = elementSelector(item);
                        if (elements == null) continue;
                        // The parent level's enumerator is parked on the stack so it can resume
                        // after the children.
                        stack.Push(e);
                        e = elements.GetEnumerator();
                    }
                    // An empty stack means the roots are exhausted; otherwise the finished level
                    // is disposed and its parent resumes.
                    if (stack.Count == 0) break;
                    e.Dispose();
                    e = stack.Pop();
                }
            }
            finally
            {
                // On early exit or an exception, the current enumerator and all suspended ones are
                // disposed.
                e.Dispose();
                while (stack.Count != 0) stack.Pop().Dispose();
            }
        }
    }
}
