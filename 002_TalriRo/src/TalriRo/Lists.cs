/*
 * Small generic helpers that create a list and append several items in one call.
 */
using System.Collections.Generic;

namespace TalriRo
{
    public static class Lists
    {
        public static List<T> New<T>()
        {
            return new List<T>();
        }

        public static void Adds<T>(List<T> list, params T[] items)
        {
            list.AddRange(items);
        }
    }
}
