/*
 * Looks up a theme attribute on the context's theme, following references to the final value, and
 * returns its raw data as an Android Color.
 */
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;

namespace ZenriDex.Droid.Extensions
{
    public static class ColorExtensions
    {
        public static Color GetColorByResourceId(this Context context, int resId)
        {
            TypedValue value = new TypedValue();
            context.Theme.ResolveAttribute(resId, value, true);
            return new Color(value.Data);
        }
    }
}
