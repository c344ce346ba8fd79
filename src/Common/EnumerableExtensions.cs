using System;
using System.Collections.Generic;
using System.Linq;

namespace LANDETRO.WebMonitor.UI.Common.Extensions
{
    public static class EnumerableExtensions
    {
        /// <summary>
        /// True for a null sequence as well as for an empty one.
        /// </summary>
        public static bool IsNullOrEmpty<T>(this IEnumerable<T> source)
        {
            return source == null || !source.Any();
        }

        /// <summary>
        /// The sequence with the item appended at its end.
        /// </summary>
        public static IEnumerable<T> AddOne<T>(this IEnumerable<T> source, T item)
        {
            return source.Concat(new[] { item });
        }

        /// <summary>
        /// The items for which the predicate is false.
        /// </summary>
        public static IEnumerable<T> Exclude<T>(this IEnumerable<T> source, Func<T, bool> predicate)
        {
            return source.Where(item => !predicate(item));
        }
    }
}
