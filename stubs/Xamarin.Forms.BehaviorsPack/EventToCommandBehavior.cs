// Stand-in for the Xamarin.Forms.BehaviorsPack library (not served here): runs a bound command when
// an event of the view fires, passing a property of the event args read along EventArgsPropertyPath.
using System;
using System.Reflection;
using System.Windows.Input;

namespace Xamarin.Forms.BehaviorsPack
{
    public class EventToCommandBehavior : Behavior<View>
    {
        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(EventToCommandBehavior));

        View associatedObject;
        EventInfo eventInfo;
        Delegate handler;

        /// <summary>Name of the view's event, e.g. ValueChanged.</summary>
        public string EventName { get; set; }

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        /// <summary>Dotted property path into the event args whose value is the command parameter;
        /// when empty the event args themselves are passed.</summary>
        public string EventArgsPropertyPath { get; set; }

        protected override void OnAttachedTo(View bindable)
        {
            base.OnAttachedTo(bindable);
            associatedObject = bindable;
            // A behavior does not inherit the binding context, so it follows the view's.
            BindingContext = bindable.BindingContext;
            bindable.BindingContextChanged += OnBindingContextChanged;
            eventInfo = bindable.GetType().GetRuntimeEvent(EventName)
                ?? throw new ArgumentException($"{bindable.GetType().Name} has no event {EventName}");
            handler = Delegate.CreateDelegate(eventInfo.EventHandlerType, this,
                typeof(EventToCommandBehavior).GetTypeInfo().GetDeclaredMethod(nameof(OnEvent)));
            eventInfo.AddEventHandler(bindable, handler);
        }

        protected override void OnDetachingFrom(View bindable)
        {
            eventInfo.RemoveEventHandler(bindable, handler);
            bindable.BindingContextChanged -= OnBindingContextChanged;
            BindingContext = null;
            associatedObject = null;
            base.OnDetachingFrom(bindable);
        }

        void OnBindingContextChanged(object sender, EventArgs e) => BindingContext = associatedObject.BindingContext;

        void OnEvent(object sender, EventArgs e)
        {
            object parameter = e;
            if (!string.IsNullOrEmpty(EventArgsPropertyPath))
                foreach (var name in EventArgsPropertyPath.Split('.'))
                    parameter = parameter?.GetType().GetRuntimeProperty(name)?.GetValue(parameter);
            if (Command != null && Command.CanExecute(parameter))
                Command.Execute(parameter);
        }
    }
}
