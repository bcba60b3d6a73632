/*
 * Small collection helpers: wrapping a sequence in an ObservableCollection, inserting an item next
 * to an existing one, and shuffling a list in place.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Collections.ObjectModel;

namespace questnotesWebSite.Extend
{
    public static class IEnumerableExtend
    {
        public static ObservableCollection<T> ToObservableCollection<T>(
                                       this IEnumerable<T> enumrable)
        {
            return new ObservableCollection<T>(enumrable);
        }
    }

    public static class IListExtend
    {
        public static void InsertNext<T>
                          (this IList<T> list, T target, T newObject)
        {
            // IndexOf returns -1 when the target is missing, so newObject is then inserted at
            // index 0.
            int index = list.IndexOf(target);
            list.Insert(index + 1, newObject);
        }

        public static void InsertBefore<T>(this IList<T> list, T target, T newObject)
        {
            int index = list.IndexOf(target);
            list.Insert(index, newObject);
        }

        //強引にシャッフルする
        public static void Shuffle<T>(this IList<T> list)
        {
            Random rng = new Random();
            int n = list.Count;

            // Fisher–Yates shuffle: each pass swaps position n with a random position from 0 to n.
            // For three items it swaps index 2 with one of 0–2, then index 1 with 0 or 1. Lists of
            // zero or one item are left unchanged.
            while (n > 1)
            {
                n--;
                int k = rng.Next(n + 1);
                T value = list[k];
                list[k] = list[n];
                list[n] = value;
            }
        }
    }
}
