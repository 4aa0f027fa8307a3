/*
 * Five stars (Icon) for a rating: the first Rating stars are tinted FillIconColor, the rest
 * EmptyIconColor, and tapping a star sets Rating to its number. Rating is two-way.
 */
using Xamarin.Forms;

namespace ZenriDex.Controls.UserFeedbackControl
{
    public class RatingControl : ContentView
    {
        /// <summary>
        /// The number of stars is fixed. Rating is not clamped: 7 fills all five stars, and 0 or a
        /// negative value fills none.
        /// </summary>
        private const int StarCount = 5;

        /// <summary>
        /// Rating defaults to 0 and is two-way, so a tapped rating flows back to the binding. A
        /// default value does not raise propertyChanged, so no stars are built until some property
        /// is set.
        /// </summary>
        public static readonly BindableProperty RatingProperty =
            BindableProperty.Create(nameof(Rating), typeof(int), typeof(RatingControl), 0, BindingMode.TwoWay,
                propertyChanged: (b, o, n) => ((RatingControl)b).Build());

        public static readonly BindableProperty IconProperty =
            BindableProperty.Create(nameof(Icon), typeof(ImageSource), typeof(RatingControl),
                propertyChanged: (b, o, n) => ((RatingControl)b).Build());

        /// <summary>
        /// With Color.Default, TintedImage leaves the icon untinted. If both colours stay at their
        /// default, filled and empty stars look the same.
        /// </summary>
        public static readonly BindableProperty FillIconColorProperty =
            BindableProperty.Create(nameof(FillIconColor), typeof(Color), typeof(RatingControl), Color.Default,
                propertyChanged: (b, o, n) => ((RatingControl)b).Build());

        public static readonly BindableProperty EmptyIconColorProperty =
            BindableProperty.Create(nameof(EmptyIconColor), typeof(Color), typeof(RatingControl), Color.Default,
                propertyChanged: (b, o, n) => ((RatingControl)b).Build());

        /// <summary>
        /// -1 is Xamarin.Forms' value for no size request, so by default each star takes its
        /// image's own size.
        /// </summary>
        public static readonly BindableProperty ImageWidthProperty =
            BindableProperty.Create(nameof(ImageWidth), typeof(double), typeof(RatingControl), -1d,
                propertyChanged: (b, o, n) => ((RatingControl)b).Build());

        public static readonly BindableProperty ImageHeightProperty =
            BindableProperty.Create(nameof(ImageHeight), typeof(double), typeof(RatingControl), -1d,
                propertyChanged: (b, o, n) => ((RatingControl)b).Build());

        public int Rating
        {
            get => (int)GetValue(RatingProperty);
            set => SetValue(RatingProperty, value);
        }

        public ImageSource Icon
        {
            get => (ImageSource)GetValue(IconProperty);
            set => SetValue(IconProperty, value);
        }

        public Color FillIconColor
        {
            get => (Color)GetValue(FillIconColorProperty);
            set => SetValue(FillIconColorProperty, value);
        }

        public Color EmptyIconColor
        {
            get => (Color)GetValue(EmptyIconColorProperty);
            set => SetValue(EmptyIconColorProperty, value);
        }

        public double ImageWidth
        {
            get => (double)GetValue(ImageWidthProperty);
            set => SetValue(ImageWidthProperty, value);
        }

        public double ImageHeight
        {
            get => (double)GetValue(ImageHeightProperty);
            set => SetValue(ImageHeightProperty, value);
        }

        /// <summary>
        /// Every property change rebuilds all five stars from scratch.
        /// </summary>
        private void Build()
        {
            var stars = new StackLayout { Orientation = StackOrientation.Horizontal };
            // Numbering from 1 lets each star be compared with Rating directly. For example,
            // Rating 3 fills stars 1, 2 and 3 and leaves 4 and 5 empty.
            for (int i = 1; i <= StarCount; i++)
            {
                // Each tap handler captures its own copy of the number, not the shared loop
                // variable.
                int number = i;
                var star = new TintedImage
                {
                    Source = Icon,
                    TintColor = number <= Rating ? FillIconColor : EmptyIconColor,
                    WidthRequest = ImageWidth,
                    HeightRequest = ImageHeight
                };
                var tap = new TapGestureRecognizer();
                // Tapping star 4 sets Rating to 4, which triggers Build and repaints the stars.
                tap.Tapped += (sender, e) => Rating = number;
                star.GestureRecognizers.Add(tap);
                stars.Children.Add(star);
            }
            Content = stars;
        }
    }
}
