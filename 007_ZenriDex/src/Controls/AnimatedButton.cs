/*
 * A button that flips a two-way bindable Checked flag on every click and plays a
 * shrink-and-restore scale animation. The click handler is attached in the constructor, so every
 * instance toggles. All writes to Checked go through the property setter, which skips equal
 * values.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace ZenriDex.Controls
{
    public class AnimatedButton : Button
    {
        /// <summary>
        /// Two-way by default, so a toggle caused by a click is pushed back to a bound source.
        /// </summary>
        public static readonly BindableProperty CheckedProperty =
            BindableProperty.Create(
                "Checked",
                typeof(bool),
                typeof(AnimatedButton),
                false,
                BindingMode.TwoWay,
                null,
                checkedPropertyChanged);

        private ICommand _clickCommand;

        

        public AnimatedButton()
        {
            this.Clicked += AnimatedButton_Clicked;
        }

        private static void checkedPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var ctrl = (AnimatedButton)bindable;
            // By the time this callback runs, GetValue already returns newValue, so the setter's
            // equality check makes no further SetValue call.
            ctrl.Checked = (bool)newValue;
        }

        private async void AnimatedButton_Clicked(object sender, System.EventArgs e)
        {
            // The toggle happens before the animation starts, so bindings see the new state at
            // once.
            Checked = !Checked;

            await System.Threading.Tasks.Task.Run(async () => 
            {
                // Scales to 80% over 150 ms, holds for 100 ms, then returns to full size over 150
                // ms, about 400 ms in all.
                await this.ScaleTo(.8, 150, Easing.Linear);
                await System.Threading.Tasks.Task.Delay(100);
                await this.ScaleTo(1, 150, Easing.Linear);
            });
        }

        public bool Checked
        {
            get
            {
                return (bool)GetValue(CheckedProperty);
            }
            set
            {
                if (Checked != value)
                {
                    SetValue(CheckedProperty, value);
                }
            }
        }
    }
}
