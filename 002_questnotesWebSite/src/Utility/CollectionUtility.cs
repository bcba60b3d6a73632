/*
 * Static list helpers that share one Random: random removal, in-place shuffling and picking the
 * first unused numbered name.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace questnotesWebSite.Utility
{
    public class CollectionUtility
    {
        static Random random = new Random();

        public static void Shuffle<T>(List<T> list)
        {
            var newList = new List<T>();
            while (list.Count > 0)
            {
                newList.Add(RandomPop<T>(list));
            }

            // Drains the list by random pops and then refills the same instance, so callers
            // holding the reference see the shuffled order.
            list.AddRange(newList);
        }

        /// <summary>
        /// リストからランダムにpopした値を返す
        /// </summary>
        /// <typeparam name="T">リストの型</typeparam>
        /// <param name="list">ターゲットのリスト</param>
        public static T RandomPop<T>(List<T> list)
        {
            // An empty list gives default(T) instead of throwing.
            if (list.Count == 0) return default(T);

            var remove = list[random.Next(list.Count)];
            // Removes the first element equal to the picked one; with duplicates that may be a
            // different index, but the returned value is the same.
            list.Remove(remove);

            return remove;
        }

        public static string GetSequenceName<T>(IEnumerable<T> items, Func<T, string> func, string formaString = "{0}")
        {
            var count = 1;

            // Counts up from 1 until no item's name equals the formatted number, so with "Note
            // {0}" and existing "Note 1" and "Note 2" it returns "Note 3".
            var target = items.Where(p => func(p) == string.Format(formaString, count)).FirstOrDefault();

            while (target != null)
            {
                count++;
                target = items.Where(p => func(p) == string.Format(formaString, count)).FirstOrDefault();
            }
            return string.Format(formaString, count);
        }
    }
}
