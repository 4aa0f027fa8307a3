/*
 * Gives the page's view model commands that act on the map the behaviour is attached to:
 * MoveToRegionCommand (parameter: a MapSpan) moves the map there, AddPinCommand (parameter: a
 * Pin) adds the pin. Both flow from the behaviour to the binding source.
 */
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Maps;

namespace ZenriDex.Helper
{
    public class MapBehavior : Behavior<Map>
    {
        public static readonly BindableProperty MoveToRegionCommandProperty =
            BindableProperty.Create(nameof(MoveToRegionCommand), typeof(ICommand), typeof(MapBehavior), null, BindingMode.OneWayToSource);

        public static readonly BindableProperty AddPinCommandProperty =
            BindableProperty.Create(nameof(AddPinCommand), typeof(ICommand), typeof(MapBehavior), null, BindingMode.OneWayToSource);

        public ICommand MoveToRegionCommand
        {
            get => (ICommand)GetValue(MoveToRegionCommandProperty);
            set => SetValue(MoveToRegionCommandProperty, value);
        }

        public ICommand AddPinCommand
        {
            get => (ICommand)GetValue(AddPinCommandProperty);
            set => SetValue(AddPinCommandProperty, value);
        }

        protected override void OnAttachedTo(Map map)
        {
            base.OnAttachedTo(map);
            BindingContext = map.BindingContext;
            map.BindingContextChanged += OnMapBindingContextChanged;
            MoveToRegionCommand = new Command<MapSpan>(span => map.MoveToRegion(span));
            AddPinCommand = new Command<Pin>(pin => map.Pins.Add(pin));
        }

        protected override void OnDetachingFrom(Map map)
        {
            map.BindingContextChanged -= OnMapBindingContextChanged;
            base.OnDetachingFrom(map);
        }

        private void OnMapBindingContextChanged(object sender, System.EventArgs e)
        {
            BindingContext = ((BindableObject)sender).BindingContext;
        }
    }
}
