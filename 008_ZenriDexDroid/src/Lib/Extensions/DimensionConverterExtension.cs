/*
 * Converts density-independent pixels to physical pixels, using the display metrics of the given
 * context's resources.
 */
using Android.Content;
using Android.Util;

namespace ZenriDex.Droid.Lib.Extensions
{
	public static class DimensionConverterExtension
	{
		public static float ConvertDpToPixel(this Context context, float dp)
		{
			return TypedValue.ApplyDimension(ComplexUnitType.Dip, dp, context.Resources.DisplayMetrics);
		}
	}
}
