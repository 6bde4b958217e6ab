/*
 * Extension helpers over lists and sequences: pair items from two lists by a shared key, join a
 * selected field into a comma-separated string, project a field into a new list, and sum a decimal
 * field. Each helper walks its input once, in order, and keeps no state between calls. For a List
 * argument the compiler picks the List<T> overload over the IEnumerable<T> one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Pin.WinForm
{
    public static class ListExtension
    {
        public static void Merge<TSource, TTarget, TKey>(this List<TSource> sources, IList<TTarget> targets,
                                                        Func<TSource, TKey> sourceFinder, Func<TTarget, TKey> targetFinder,
                                                        Action<TSource, TTarget> action)
        {
            // Targets are indexed by key first so that each source finds its match in constant
            // time. If two targets share a key, the later one overwrites the earlier, so the last
            // one wins. A null key makes the Dictionary throw.
            var targetsDic = new Dictionary<TKey, TTarget>();
            foreach (TTarget target in targets)
            {
                targetsDic[targetFinder(target)] = target;
            }
            foreach (TSource source in sources)
            {
                TKey key = sourceFinder(source);
                // Sources with no matching target are skipped. Several sources sharing a key all
                // receive the same target.
                if (targetsDic.ContainsKey(key))
                {
                    action(source, targetsDic[key]);
                }
            }
        }
        public static string GetIds<T>(this List<T> list, Func<T, object> field)
        {
            if (list == null || list.Count == 0)
            {
                return "";
            }
            StringBuilder sb = new StringBuilder();
            foreach (T item in list)
            {
                // Each value gets a trailing comma, so ids 3 and 7 build "3,7,". The final comma
                // is trimmed below to give "3,7".
                sb.Append(field(item).ToString() + ",");
            }
            if (sb.Length > 0)
            {
                return sb.Remove(sb.Length - 1, 1).ToString();
            }
            return "";
        }
        /// <summary>
        /// Unlike the List overload, an empty sequence is not caught up front; it runs the loop
        /// zero times, fails the length check and returns "".
        /// </summary>
        public static string GetIds<T>(this IEnumerable<T> list, Func<T, object> field)
        {
            if (list == null)
            {
                return "";
            }
            StringBuilder sb = new StringBuilder();
            foreach (T item in list)
            {
                sb.Append(field(item).ToString() + ",");
            }
            if (sb.Length > 0)
            {
                return sb.Remove(sb.Length - 1, 1).ToString();
            }
            return "";
        }
        public static List<Key> GetIdList<T, Key>(this List<T> list, Func<T, Key> field)
        {
            // Capacity is presized to the list count. A null or empty list yields an empty list,
            // not null.
            List<Key> result = new List<Key>(list == null ? 0 : list.Count);
            if (list == null || list.Count == 0)
            {
                return result;
            }
            foreach (T item in list)
            {
                result.Add(field(item));
            }
            return result;
        }
        public static List<Key> GetIdList<T, Key>(this IEnumerable<T> list, Func<T, Key> field)
        {
            // The sequence length is unknown, so the list grows as items are added. Null input
            // gives an empty list.
            List<Key> result = new List<Key>();
            if (list == null)
            {
                return result;
            }
            foreach (T item in list)
            {
                result.Add(field(item));
            }
            return result;
        }
        public static decimal GetTotal<T>(this List<T> list, Func<T, decimal> field)
        {
            // Starting from zero, an empty list totals 0. Unlike the other helpers, a null list is
            // not handled here, and decimal addition throws OverflowException if the sum exceeds
            // the decimal range.
            decimal total = 0;
            foreach (T item in list)
            {
                total = total + field(item);
            }
            return total;
        }
    }
}
