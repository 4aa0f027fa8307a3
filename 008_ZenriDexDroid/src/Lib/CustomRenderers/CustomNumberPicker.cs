/*
 * The wheel picker the picker layouts inflate. CustomPickerViewRenderer stores the element's font
 * size and typeface in the static fields before each inflation.
 */
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Widget;

namespace ZenriDex.Droid.Lib.CustomRenderers
{
    public class CustomNumberPicker : NumberPicker
    {
        public static float _fontSize;
        public static Typeface _typeface;

        public CustomNumberPicker(Context context) : base(context)
        {
        }

        public CustomNumberPicker(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }
}
