/*
 * Entry subclass with bindable tint, floating-hint and error-text settings; changing ErrorText
 * runs an overridable hook, then raises ErrorTextChanged with the old and new strings.
 */
using Xamarin.Forms;

namespace ZenriDex.Controls
{
    public class FloatingEntry : Entry
    {
        /// <summary>
        /// The registered name matches the CLR property FloatingEntryColorLightTint below, not this
        /// field's name; it defaults to true.
        /// </summary>
        public static readonly BindableProperty FloatingEntryColorTintLightProperty = BindableProperty.Create(
            propertyName: "FloatingEntryColorLightTint",
            returnType: typeof(bool),
            declaringType: typeof(FloatingEntry),
            defaultValue: true, defaultBindingMode: BindingMode.OneWay);

        public static readonly BindableProperty ErrorTextProperty = BindableProperty.Create(
          propertyName: "ErrorText",
          returnType: typeof(string),
          declaringType: typeof(FloatingEntry),
          defaultValue: null, defaultBindingMode: BindingMode.OneWay, propertyChanged: OnErrorTextChangedInternal);

        public static readonly BindableProperty FloatingHintEnabledProperty = BindableProperty.Create(
          propertyName: "FloatingHintEnabled",
          returnType: typeof(bool),
          declaringType: typeof(FloatingEntry),
          defaultValue: true, defaultBindingMode: BindingMode.OneWay);

        public bool FloatingEntryColorLightTint
        {
            get { return (bool)GetValue(FloatingEntryColorTintLightProperty); }
            set { SetValue(FloatingEntryColorTintLightProperty, value); }
        }

        public event System.EventHandler<TextChangedEventArgs> ErrorTextChanged;

        public bool FloatingHintEnabled
        {
            get { return (bool)GetValue(FloatingHintEnabledProperty); }
            set { SetValue(FloatingHintEnabledProperty, value); }
        }

        public string ErrorText
        {
            get { return (string)GetValue(ErrorTextProperty); }
            set { SetValue(ErrorTextProperty, value); }
        }

        /// <summary>
        /// Runs the virtual hook before raising the event, so a subclass sees each change before
        /// outside subscribers do; a null old or new value casts to a null string without error.
        /// </summary>
        static void OnErrorTextChangedInternal(BindableObject bindable, object oldvalue, object newvalue)
        {
            var control = (FloatingEntry)bindable;
            control.OnErrorTextChanged(bindable, oldvalue, newvalue);

            control.ErrorTextChanged?.Invoke(control, new TextChangedEventArgs((string)oldvalue, (string)newvalue));
        }

        /// <summary>
        /// Empty in the base class; subclasses override it to react to ErrorText changes before
        /// ErrorTextChanged fires.
        /// </summary>
        protected virtual void OnErrorTextChanged(BindableObject bindable, object oldvalue, object newvalue)
        {

        }
    }
}
