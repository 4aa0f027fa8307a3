/*
 * Renders a CustomPickerView as a wheel picker inflated from a layout the subclass supplies,
 * listing the element's items as displayed strings over a rounded, faintly tinted highlight band.
 * When a new element arrives, its font size and, if registered, its font family are written into
 * static fields of CustomNumberPicker before inflation, so every picker shares the last values
 * set. The index flows both ways: the wheel's ValueChanged writes SelectedIndex back to the
 * element, and changes to ItemsSource or SelectedIndex on the element re-apply range, labels and
 * position to the wheel.
 */
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Graphics.Drawables.Shapes;
using Android.Views;
using Android.Widget;
using ZenriDex.Controls;
using ZenriDex.Droid.Lib.Extensions;
using ZenriDex.Manager.Theme;
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;
using ColorExtensions = Xamarin.Forms.Platform.Android.ColorExtensions;
using PickerRenderer = Xamarin.Forms.Platform.Android.ViewRenderer<ZenriDex.Controls.CustomPickerView, ZenriDex.Droid.Lib.CustomRenderers.CustomNumberPicker>;
using Xamarin.Forms.Platform.Android.FastRenderers;
using Android.Runtime;

namespace ZenriDex.Droid.Lib.CustomRenderers
{
    public abstract class CustomPickerViewRenderer : PickerRenderer
    {
        /// <summary>
        /// Corner radius in dp for the highlight band; GetDrawable converts it to pixels.
        /// </summary>
        public const float SELECTION_DRAWABLE_CORNER_RADIUS = 10;

        bool _disposed;

        CustomNumberPicker _picker;

        /// <summary>
        /// Subclasses return the layout resource id to inflate; its root view must be a
        /// CustomNumberPicker or the cast in OnElementChanged throws.
        /// </summary>
        protected abstract int GetNativeControl();
        private IElementController ElementController => Element;

        public CustomPickerViewRenderer(Context context) : base(context)
        {

        }

        /// <summary>
        /// Builds the highlight as a rounded rectangle tinted with the theme primary color at 7%
        /// alpha, placed in a layer inset 65 dp from top and bottom so only the middle band of the
        /// wheel is tinted; subclasses may override it.
        /// </summary>
        protected virtual Drawable GetDrawable()
        {
            var radius = this.Context.ConvertDpToPixel(SELECTION_DRAWABLE_CORNER_RADIUS);
            // RoundRectShape takes eight radii, an x and a y value for each of the four corners;
            // the range only yields eight copies of the same radius.
            var selection = new ShapeDrawable(new RoundRectShape(Enumerable.Range(1, 8).Select(s => radius).ToArray(), null, null));
            selection.Paint.Color = ThemeManager.PrimaryColor.MultiplyAlpha(0.07).ToAndroid();
            var backgroundLayer = new LayerDrawable(new Drawable[] { selection });

            int margin = (int)this.Context.ConvertDpToPixel(65);

            backgroundLayer.SetLayerInset(0, 0, margin, 0, margin);

            return backgroundLayer;
        }

        protected override void OnElementChanged(ElementChangedEventArgs<CustomPickerView> e)
        {
            if (e.NewElement is not null)
            {
                var view = Element;
                CustomNumberPicker._fontSize = (float)Element.FontSize;

                // When the font family is not registered, the static typeface keeps whatever an
                // earlier picker stored.
                var (success, fontFamily) = FontRegistrar.HasFont(Element.FontFamily);
                if (success)
                {
                    CustomNumberPicker._typeface = Typeface.CreateFromFile(fontFamily);
                }

                _picker = (CustomNumberPicker)LayoutInflater.FromContext(Context).Inflate(GetNativeControl(), null);
                // No wrapping, so the wheel stops at the first and last item; blocking descendants
                // keeps the picker's inner text field from taking focus.
                _picker.WrapSelectorWheel = false;
                _picker.DescendantFocusability = DescendantFocusability.BlockDescendants;

                _picker.Background = GetDrawable();
                _picker.ValueChanged += Picker_ValueChanged;

                // The labels array must match the range MinValue..MaxValue: for 3 items the range
                // is 0 to 2. An empty or null list leaves the picker's default range.
                if (view.Items is not null && view.Items.Any())
                {
                    _picker.MaxValue = view.Items.Count - 1;
                    _picker.MinValue = 0;
                    _picker.SetDisplayedValues(view.Items.ToArray());
                    _picker.Value = view.SelectedIndex;
                }

                SetNativeControl(_picker);

                SetPicker();
                SetIndexes();
            }
            base.OnElementChanged(e);
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            // Only ItemsSource and SelectedIndex changes reach the wheel; other properties go to
            // the base renderer alone.
            if (e.PropertyName == Picker.ItemsSourceProperty.PropertyName)
            {
                SetPicker();
            }

            if (e.PropertyName == Picker.SelectedIndexProperty.PropertyName)
            {
                SetIndexes();
            }
        }

        /// <summary>
        /// Re-applies range, labels and position only when the list has items; an emptied list
        /// leaves the previous labels on the wheel.
        /// </summary>
        private void SetPicker()
        {
            if (Element.Items.Any())
            {
                _picker.SetDisplayedValues((string[])null);
                _picker.MaxValue = Element.Items.Count - 1;
                _picker.SetDisplayedValues(Element.Items.ToArray());
                _picker.Value = Element.SelectedIndex;
            }
        }

        /// <summary>
        /// A user scroll becomes the element's SelectedIndex; the property change that follows sets
        /// the same value on the wheel again through SetIndexes.
        /// </summary>
        private void Picker_ValueChanged(object sender, NumberPicker.ValueChangeEventArgs e)
        {
            ElementController.SetValueFromRenderer(Picker.SelectedIndexProperty, e.NewVal);
        }

        private void SetIndexes()
        {
            _picker.Value = Element.SelectedIndex;
        }

        /// <summary>
        /// Refreshes only when items were added; a change that only removes items does not reach
        /// SetPicker.
        /// </summary>
        void CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems?.Count > 0)
                SetPicker();
        }

        protected override void Dispose(bool disposing)
        {
            // The _disposed flag makes the unhooking run once even if Dispose is called
            // repeatedly.
            if (disposing && !_disposed)
            {
                _disposed = true;
                _picker.ValueChanged -= Picker_ValueChanged;
            }

            base.Dispose(disposing);
        }
    }
}
