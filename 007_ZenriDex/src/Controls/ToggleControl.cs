/*
 * Shows CheckedView or UnCheckedView depending on Checked, and toggles Checked when tapped.
 */
using Xamarin.Forms;

namespace ZenriDex.Controls
{
    public class ToggleControl : ContentView
    {
        /// <summary>
        /// Changes to Checked, CheckedView or UnCheckedView all call UpdateContent. Because
        /// defaults do not raise propertyChanged, the control stays empty until one of them is set.
        /// </summary>
        public static readonly BindableProperty CheckedProperty =
            BindableProperty.Create(nameof(Checked), typeof(bool), typeof(ToggleControl), false, BindingMode.TwoWay,
                propertyChanged: (b, o, n) => ((ToggleControl)b).UpdateContent());

        public static readonly BindableProperty CheckedViewProperty =
            BindableProperty.Create(nameof(CheckedView), typeof(View), typeof(ToggleControl),
                propertyChanged: (b, o, n) => ((ToggleControl)b).UpdateContent());

        public static readonly BindableProperty UnCheckedViewProperty =
            BindableProperty.Create(nameof(UnCheckedView), typeof(View), typeof(ToggleControl),
                propertyChanged: (b, o, n) => ((ToggleControl)b).UpdateContent());

        public ToggleControl()
        {
            var tap = new TapGestureRecognizer();
            // The tap is attached to the whole control, so a tap anywhere on the view shown flips
            // Checked.
            tap.Tapped += (sender, e) => Checked = !Checked;
            GestureRecognizers.Add(tap);
        }

        public bool Checked
        {
            get => (bool)GetValue(CheckedProperty);
            set => SetValue(CheckedProperty, value);
        }

        public View CheckedView
        {
            get => (View)GetValue(CheckedViewProperty);
            set => SetValue(CheckedViewProperty, value);
        }

        public View UnCheckedView
        {
            get => (View)GetValue(UnCheckedViewProperty);
            set => SetValue(UnCheckedViewProperty, value);
        }

        private void UpdateContent()
        {
            // The view not shown stays in its property, so toggling back shows the same instance
            // again. A null view leaves the control empty.
            Content = Checked ? CheckedView : UnCheckedView;
        }
    }
}
