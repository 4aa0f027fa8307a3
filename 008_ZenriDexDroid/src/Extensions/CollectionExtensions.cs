/*
 * Copies any non-generic .NET collection into a new Java ArrayList; an empty input gives a new
 * empty list, and a null input throws when Count is read.
 */
using Android.Runtime;
using Java.Util;
using System.Collections;


namespace ZenriDex.Droid.Extensions
{
    public static class CollectionExtensions
    {
        public static Java.Util.ArrayList ToArrayList(this ICollection input)
        {
            if (input.Count == 0)
                return new Java.Util.ArrayList();

            return new Java.Util.ArrayList(input);
        }
    }
}
