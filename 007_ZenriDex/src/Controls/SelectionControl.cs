/*
 * A Frame that marks selection through its border colour. Setting Selected runs a change callback,
 * which moves the control into the "Selected" or "Normal" visual state. The constructor registers
 * both states so the callback has something to apply: Selected paints the border
 * ThemeManager.MainAppColor, and Normal makes it transparent.
 */
using Xamarin.Forms;
using Xamarin.CommunityToolkit;
using Xamarin.CommunityToolkit.Behaviors;
using ZenriDex.Manager.Theme;


namespace ZenriDex.Controls
{
    public class SelectionControl : Frame
    {
        public static readonly BindableProperty SelectedProperty =
          BindableProperty.Create("Selected", typeof(bool), typeof(SelectionControl), null,
            BindingMode.OneWay, null, OnSelectedChanged);

        public const string SelectedVisualStateGroup = "SelectionStates";
        public const string SelectedVisualState = "Selected";
        public const string NormalVisualState = "Normal";
        static void OnSelectedChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // The callback acts only on a boolean value; any other value leaves the current visual
            // state unchanged.
            if (newValue is bool)
            {
                bool val = (bool)newValue;
                string visualState = val ? SelectedVisualState : NormalVisualState;
                
                // GoToState finds the state by name among the groups attached in the constructor,
                // so these names must match those states.
                VisualStateManager.GoToState((SelectionControl)bindable, visualState);
            }
        }

        public bool Selected {
            get { return (bool)GetValue(SelectedProperty); }
            set { SetValue(SelectedProperty, value); }
        }

        public SelectionControl()
        {
            var stateGroup = new VisualStateGroup { Name = SelectedVisualStateGroup };

            var selectedState = new VisualState { Name = SelectedVisualState, TargetType = typeof(Frame)};
            selectedState.Setters.Add(new Setter{ Property = Frame.BorderColorProperty, Value = ThemeManager.MainAppColor});


            var normalState = new VisualState { Name = NormalVisualState, TargetType = typeof(Frame) };
            normalState.Setters.Add(new Setter { Property = Frame.BorderColorProperty, Value = Color.Transparent });

	 
            // Both states share one group, so entering one leaves the other.
            stateGroup.States.Add(normalState);
            stateGroup.States.Add(selectedState);

            var groups = new VisualStateGroupList(true);
            groups.Add(stateGroup);

            // The groups are attached during construction, so they are already in place when the
            // first Selected change arrives.
            VisualStateManager.SetVisualStateGroups(this, groups );
        }
    }
}
