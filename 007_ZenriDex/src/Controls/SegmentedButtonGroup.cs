/*
 * A segmented control: one row of segments, each titled by a SegmentedButton, of which the one at
 * SelectedIndex is drawn in OnColor with SelectedTextColor text and the others in OffColor with
 * OnColor text. The segments are the SegmentedButton children written in XAML (SegmentedButtons) or, when
 * Source is bound, one per item of Source (a SegmentedButton item or any object, whose text is the title).
 * Tapping a segment selects it.
 */
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using Xamarin.Forms;

namespace ZenriDex.Controls
{
    /// <summary>
    /// Because SegmentedButtons is the content property, each SegmentedButton child written in XAML
    /// is added to that collection, and each Add raises CollectionChanged and so calls Build.
    /// </summary>
    [ContentProperty(nameof(SegmentedButtons))]
    public class SegmentedButtonGroup : ContentView
    {
        /// <summary>
        /// The default is 0, so the first segment starts selected. The binding is two-way, so a tap
        /// that changes the selection also updates the bound value. No range check is made: an
        /// index below 0 or at or past the segment count leaves every segment unselected.
        /// </summary>
        public static readonly BindableProperty SelectedIndexProperty =
            BindableProperty.Create(nameof(SelectedIndex), typeof(int), typeof(SegmentedButtonGroup), 0, BindingMode.TwoWay,
                propertyChanged: (b, o, n) => ((SegmentedButtonGroup)b).Build());

        /// <summary>
        /// A new Source value empties SegmentedButtons and refills it from the items, which
        /// replaces any segments written in XAML.
        /// </summary>
        public static readonly BindableProperty SourceProperty =
            BindableProperty.Create(nameof(Source), typeof(IEnumerable), typeof(SegmentedButtonGroup),
                propertyChanged: (b, o, n) => ((SegmentedButtonGroup)b).OnSourceChanged());

        /// <summary>
        /// OnColor is used three times: as the selected segment's background, as the text colour of
        /// the unselected segments and as the outer border colour.
        /// </summary>
        public static readonly BindableProperty OnColorProperty =
            BindableProperty.Create(nameof(OnColor), typeof(Color), typeof(SegmentedButtonGroup), Color.Accent,
                propertyChanged: (b, o, n) => ((SegmentedButtonGroup)b).Build());

        public static readonly BindableProperty OffColorProperty =
            BindableProperty.Create(nameof(OffColor), typeof(Color), typeof(SegmentedButtonGroup), Color.Transparent,
                propertyChanged: (b, o, n) => ((SegmentedButtonGroup)b).Build());

        public static readonly BindableProperty SelectedTextColorProperty =
            BindableProperty.Create(nameof(SelectedTextColor), typeof(Color), typeof(SegmentedButtonGroup), Color.White,
                propertyChanged: (b, o, n) => ((SegmentedButtonGroup)b).Build());

        public static readonly BindableProperty CornerRadiusProperty =
            BindableProperty.Create(nameof(CornerRadius), typeof(float), typeof(SegmentedButtonGroup), 0f,
                propertyChanged: (b, o, n) => ((SegmentedButtonGroup)b).Build());

        public static readonly BindableProperty LabelStyleProperty =
            BindableProperty.Create(nameof(LabelStyle), typeof(Style), typeof(SegmentedButtonGroup),
                propertyChanged: (b, o, n) => ((SegmentedButtonGroup)b).Build());

        public SegmentedButtonGroup()
        {
            // The collection must exist before the XAML children are added. The handler rebuilds
            // on every change, so filling three items from Source gives four Build calls: one for
            // Clear and one for each Add.
            SegmentedButtons = new ObservableCollection<SegmentedButton>();
            SegmentedButtons.CollectionChanged += (sender, e) => Build();
        }

        public ObservableCollection<SegmentedButton> SegmentedButtons { get; }

        public int SelectedIndex
        {
            get => (int)GetValue(SelectedIndexProperty);
            set => SetValue(SelectedIndexProperty, value);
        }

        public IEnumerable Source
        {
            get => (IEnumerable)GetValue(SourceProperty);
            set => SetValue(SourceProperty, value);
        }

        public Color OnColor
        {
            get => (Color)GetValue(OnColorProperty);
            set => SetValue(OnColorProperty, value);
        }

        public Color OffColor
        {
            get => (Color)GetValue(OffColorProperty);
            set => SetValue(OffColorProperty, value);
        }

        public Color SelectedTextColor
        {
            get => (Color)GetValue(SelectedTextColorProperty);
            set => SetValue(SelectedTextColorProperty, value);
        }

        public float CornerRadius
        {
            get => (float)GetValue(CornerRadiusProperty);
            set => SetValue(CornerRadiusProperty, value);
        }

        public Style LabelStyle
        {
            get => (Style)GetValue(LabelStyleProperty);
            set => SetValue(LabelStyleProperty, value);
        }

        /// <summary>
        /// A SegmentedButton item is used as it is. Any other item gets a new SegmentedButton whose
        /// title is the item's text, and a null item gets a null title.
        /// </summary>
        private void OnSourceChanged()
        {
            SegmentedButtons.Clear();
            if (Source != null)
            {
                foreach (var item in Source)
                {
                    SegmentedButtons.Add(item as SegmentedButton ?? new SegmentedButton { Title = item?.ToString() });
                }
            }
            if (Source is INotifyCollectionChanged observable)
            {
                // Removing the handler before adding it keeps the same collection from being
                // handled twice when OnSourceChanged runs again for it.
                observable.CollectionChanged -= OnSourceCollectionChanged;
                observable.CollectionChanged += OnSourceCollectionChanged;
            }
        }

        private void OnSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Events from a collection that is no longer Source are ignored. A change to the
            // current Source reloads every item.
            if (ReferenceEquals(sender, Source))
            {
                OnSourceChanged();
            }
        }

        /// <summary>
        /// Each call throws away the whole visual tree and builds a new one from the current
        /// properties. Every column is Star-sized, so all segments get equal width.
        /// </summary>
        private void Build()
        {
            var grid = new Grid { ColumnSpacing = 0 };
            var buttons = SegmentedButtons.ToList();
            for (int i = 0; i < buttons.Count; i++)
            {
                // The tap handler needs its own copy of the index. Without it, every handler would
                // capture the one shared loop variable and see its final value.
                int index = i;
                bool selected = index == SelectedIndex;
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                var label = new Label
                {
                    Text = buttons[i].Title,
                    HorizontalTextAlignment = TextAlignment.Center,
                    VerticalTextAlignment = TextAlignment.Center
                };
                // The style is applied first, and TextColor is then set as a local value. A local
                // value takes precedence over the style, so the colour chosen from the selection
                // always wins over any TextColor in LabelStyle.
                if (LabelStyle != null)
                {
                    label.Style = LabelStyle;
                }
                label.TextColor = selected ? SelectedTextColor : OnColor;
                var segment = new Frame
                {
                    Padding = new Thickness(4),
                    HasShadow = false,
                    CornerRadius = CornerRadius,
                    BackgroundColor = selected ? OnColor : OffColor,
                    Content = label
                };
                var tap = new TapGestureRecognizer();
                // Setting SelectedIndex runs its propertyChanged callback, which rebuilds the
                // whole control with the new segment selected.
                tap.Tapped += (sender, e) => SelectedIndex = index;
                segment.GestureRecognizers.Add(tap);
                Grid.SetColumn(segment, i);
                grid.Children.Add(segment);
            }
            // A padding of 1 on the outer frame lets its OffColor background and OnColor border
            // show around the grid as a thin outline. It uses the same CornerRadius as the
            // segments.
            Content = new Frame
            {
                Padding = new Thickness(1),
                HasShadow = false,
                CornerRadius = CornerRadius,
                BorderColor = OnColor,
                BackgroundColor = OffColor,
                Content = grid
            };
        }
    }
}
