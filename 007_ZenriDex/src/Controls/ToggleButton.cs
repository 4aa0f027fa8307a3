/*
 * An image that toggles Checked when tapped and shows CheckedImage or UnCheckedImage (SVG file
 * names). With Animate set, a tap also gives a short press animation.
 */
using Xamarin.Forms;

namespace ZenriDex.Controls
{
    public class ToggleButton : ContentView
    {
        /// <summary>
        /// Checked defaults to false, and a default value does not raise propertyChanged. So no
        /// image is shown until Checked, CheckedImage or UnCheckedImage is set.
        /// </summary>
        public static readonly BindableProperty CheckedProperty =
            BindableProperty.Create(nameof(Checked), typeof(bool), typeof(ToggleButton), false, BindingMode.TwoWay,
                propertyChanged: (b, o, n) => ((ToggleButton)b).UpdateImage());

        public static readonly BindableProperty CheckedImageProperty =
            BindableProperty.Create(nameof(CheckedImage), typeof(string), typeof(ToggleButton),
                propertyChanged: (b, o, n) => ((ToggleButton)b).UpdateImage());

        public static readonly BindableProperty UnCheckedImageProperty =
            BindableProperty.Create(nameof(UnCheckedImage), typeof(string), typeof(ToggleButton),
                propertyChanged: (b, o, n) => ((ToggleButton)b).UpdateImage());

        public static readonly BindableProperty AnimateProperty =
            BindableProperty.Create(nameof(Animate), typeof(bool), typeof(ToggleButton), false);

        /// <summary>
        /// One Image stays as Content for the control's whole life, and UpdateImage only swaps its
        /// Source.
        /// </summary>
        private readonly Image image = new Image();

        public ToggleButton()
        {
            Content = image;
            var tap = new TapGestureRecognizer();
            tap.Tapped += async (sender, e) =>
            {
                // Checked is flipped before the animation, so the image changes at once. The
                // animation then shrinks the whole control to 80% over 100 ms and grows it back
                // over another 100 ms.
                Checked = !Checked;
                if (Animate)
                {
                    await this.ScaleTo(0.8, 100, Easing.Linear);
                    await this.ScaleTo(1, 100, Easing.Linear);
                }
            };
            GestureRecognizers.Add(tap);
        }

        public bool Checked
        {
            get => (bool)GetValue(CheckedProperty);
            set => SetValue(CheckedProperty, value);
        }

        public string CheckedImage
        {
            get => (string)GetValue(CheckedImageProperty);
            set => SetValue(CheckedImageProperty, value);
        }

        public string UnCheckedImage
        {
            get => (string)GetValue(UnCheckedImageProperty);
            set => SetValue(UnCheckedImageProperty, value);
        }

        public bool Animate
        {
            get => (bool)GetValue(AnimateProperty);
            set => SetValue(AnimateProperty, value);
        }

        private void UpdateImage()
        {
            // The file name is picked from the current Checked value, so changing either image
            // property only shows when it matches the current state.
            image.Source = Helper.Helper.GetSvgImageSource(Checked ? CheckedImage : UnCheckedImage);
        }
    }
}
