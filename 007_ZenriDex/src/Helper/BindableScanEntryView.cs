/*
 * A text entry with an icon glyph (a character of the icon font) in front of it.
 */
using Xamarin.Forms;

namespace ZenriDex.Helper
{
    /// <summary>
    /// A Label for the glyph and an Entry sit side by side in a horizontal StackLayout. Each inner
    /// property is bound to one of this view's bindable properties, so setting or binding those
    /// restyles the inner controls.
    /// </summary>
    public class BindableScanEntryView : ContentView
    {
        /// <summary>
        /// Text defaults to TwoWay, so an outside binding on Text gets typed text back. Together
        /// with the TwoWay binding set on the Entry in the constructor, typing flows from the Entry
        /// into Text and on to the bound source.
        /// </summary>
        public static readonly BindableProperty TextProperty =
            BindableProperty.Create(nameof(Text), typeof(string), typeof(BindableScanEntryView), null, BindingMode.TwoWay);

        public static readonly BindableProperty PlaceholderProperty =
            BindableProperty.Create(nameof(Placeholder), typeof(string), typeof(BindableScanEntryView));

        public static readonly BindableProperty TextColorProperty =
            BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(BindableScanEntryView), Color.Default);

        public static readonly BindableProperty PlaceholderColorProperty =
            BindableProperty.Create(nameof(PlaceholderColor), typeof(Color), typeof(BindableScanEntryView), Color.Default);

        public static readonly BindableProperty IconGlyphProperty =
            BindableProperty.Create(nameof(IconGlyph), typeof(string), typeof(BindableScanEntryView));

        /// <summary>
        /// The default of -1d is what Label.FontSize receives while IconSize is unset.
        /// </summary>
        public static readonly BindableProperty IconSizeProperty =
            BindableProperty.Create(nameof(IconSize), typeof(double), typeof(BindableScanEntryView), -1d);

        public static readonly BindableProperty IconColorProperty =
            BindableProperty.Create(nameof(IconColor), typeof(Color), typeof(BindableScanEntryView), Color.Default);

        /// <summary>
        /// With default(Thickness), the icon has no padding until one is set.
        /// </summary>
        public static readonly BindableProperty IconPaddingProperty =
            BindableProperty.Create(nameof(IconPadding), typeof(Thickness), typeof(BindableScanEntryView), default(Thickness));

        public BindableScanEntryView()
        {
            // Vertical centring keeps the glyph level with the entry's text when the font sizes
            // differ.
            var icon = new Label { VerticalTextAlignment = TextAlignment.Center };
            // The bindings use source: this and not the BindingContext. So the inner controls
            // follow this view's properties whatever BindingContext the page gives the view.
            icon.SetBinding(Label.TextProperty, new Binding(nameof(IconGlyph), source: this));
            icon.SetBinding(Label.FontSizeProperty, new Binding(nameof(IconSize), source: this));
            icon.SetBinding(Label.TextColorProperty, new Binding(nameof(IconColor), source: this));
            icon.SetBinding(Label.PaddingProperty, new Binding(nameof(IconPadding), source: this));

            // FillAndExpand lets the entry take the width the icon leaves over.
            var entry = new Entry { HorizontalOptions = LayoutOptions.FillAndExpand };
            // TwoWay has to be set explicitly here, because typed text can only reach Text through
            // this binding.
            entry.SetBinding(Entry.TextProperty, new Binding(nameof(Text), BindingMode.TwoWay, source: this));
            entry.SetBinding(Entry.PlaceholderProperty, new Binding(nameof(Placeholder), source: this));
            entry.SetBinding(Entry.TextColorProperty, new Binding(nameof(TextColor), source: this));
            entry.SetBinding(Entry.PlaceholderColorProperty, new Binding(nameof(PlaceholderColor), source: this));

            // The icon is added first, so the glyph appears in front of the entry.
            Content = new StackLayout { Orientation = StackOrientation.Horizontal, Children = { icon, entry } };
        }

        /// <summary>
        /// These wrappers only read and write the bindable properties; the inner bindings listen to
        /// the properties themselves.
        /// </summary>
        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
        public string Placeholder { get => (string)GetValue(PlaceholderProperty); set => SetValue(PlaceholderProperty, value); }
        public Color TextColor { get => (Color)GetValue(TextColorProperty); set => SetValue(TextColorProperty, value); }
        public Color PlaceholderColor { get => (Color)GetValue(PlaceholderColorProperty); set => SetValue(PlaceholderColorProperty, value); }
        public string IconGlyph { get => (string)GetValue(IconGlyphProperty); set => SetValue(IconGlyphProperty, value); }
        public double IconSize { get => (double)GetValue(IconSizeProperty); set => SetValue(IconSizeProperty, value); }
        public Color IconColor { get => (Color)GetValue(IconColorProperty); set => SetValue(IconColorProperty, value); }
        public Thickness IconPadding { get => (Thickness)GetValue(IconPaddingProperty); set => SetValue(IconPaddingProperty, value); }
    }
}
