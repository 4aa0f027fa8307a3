/*
 * A text entry with an image button beside it (for example a clear button). CustomText is the
 * entry's text, two-way. Command runs with the entry as parameter when the image is tapped,
 * EntryFocussed with the entry when it gets focus, and EntryTextChanged with the new text.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace ZenriDex.Controls
{
    public class CustomEntryView : ContentView
    {
        /// <summary>
        /// Two-way with the inner entry's Text, so typing updates CustomText and setting CustomText
        /// updates the entry.
        /// </summary>
        public static readonly BindableProperty CustomTextProperty =
            BindableProperty.Create(nameof(CustomText), typeof(string), typeof(CustomEntryView), null, BindingMode.TwoWay);

        public static readonly BindableProperty PlaceholderProperty =
            BindableProperty.Create(nameof(Placeholder), typeof(string), typeof(CustomEntryView));

        /// <summary>
        /// Also two-way, so a binding can both read the cursor and move it.
        /// </summary>
        public static readonly BindableProperty CursorPositionProperty =
            BindableProperty.Create(nameof(CursorPosition), typeof(int), typeof(CustomEntryView), 0, BindingMode.TwoWay);

        public static readonly BindableProperty ImageProperty =
            BindableProperty.Create(nameof(Image), typeof(ImageSource), typeof(CustomEntryView));

        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(CustomEntryView));

        /// <summary>
        /// Receives the new text on every change of the entry's text, including changes that arrive
        /// through CustomText.
        /// </summary>
        public static readonly BindableProperty EntryTextChangedProperty =
            BindableProperty.Create(nameof(EntryTextChanged), typeof(ICommand), typeof(CustomEntryView));

        public static readonly BindableProperty EntryFocussedProperty =
            BindableProperty.Create(nameof(EntryFocussed), typeof(ICommand), typeof(CustomEntryView));

        public static readonly BindableProperty IsPasswordProperty =
            BindableProperty.Create(nameof(IsPassword), typeof(bool), typeof(CustomEntryView), false);

        public static readonly BindableProperty IsTextPredictionEnabledProperty =
            BindableProperty.Create(nameof(IsTextPredictionEnabled), typeof(bool), typeof(CustomEntryView), true);

        public static readonly BindableProperty KeyboardProperty =
            BindableProperty.Create(nameof(Keyboard), typeof(Keyboard), typeof(CustomEntryView), Keyboard.Default);

        /// <summary>
        /// The default of int.MaxValue leaves the length practically unbounded until a binding sets
        /// it.
        /// </summary>
        public static readonly BindableProperty MaxLengthProperty =
            BindableProperty.Create(nameof(MaxLength), typeof(int), typeof(CustomEntryView), int.MaxValue);

        /// <summary>
        /// The inner entry, built in code; the text, placeholder, cursor, password, prediction,
        /// keyboard and length properties reach it only through the bindings set in the
        /// constructor.
        /// </summary>
        private readonly Entry entry;

        public CustomEntryView()
        {
            entry = new Entry { HorizontalOptions = LayoutOptions.FillAndExpand };
            // Each binding names this control as its source, so it follows the control's own
            // properties whatever BindingContext the control inherits from its page.
            entry.SetBinding(Entry.TextProperty, new Binding(nameof(CustomText), BindingMode.TwoWay, source: this));
            entry.SetBinding(Entry.PlaceholderProperty, new Binding(nameof(Placeholder), source: this));
            entry.SetBinding(Entry.CursorPositionProperty, new Binding(nameof(CursorPosition), BindingMode.TwoWay, source: this));
            entry.SetBinding(Entry.IsPasswordProperty, new Binding(nameof(IsPassword), source: this));
            entry.SetBinding(Entry.IsTextPredictionEnabledProperty, new Binding(nameof(IsTextPredictionEnabled), source: this));
            entry.SetBinding(InputView.KeyboardProperty, new Binding(nameof(Keyboard), source: this));
            entry.SetBinding(InputView.MaxLengthProperty, new Binding(nameof(MaxLength), source: this));
            // The handlers read the command properties when the event fires, so commands set after
            // construction are still used.
            entry.TextChanged += (sender, e) => Run(EntryTextChanged, e.NewTextValue);
            // The focus command gets the entry itself rather than its text, and so does the image
            // tap below.
            entry.Focused += (sender, e) => Run(EntryFocussed, entry);

            var image = new Image { WidthRequest = 20, HeightRequest = 20, VerticalOptions = LayoutOptions.Center };
            // Xamarin.Forms.Image is written out in full because inside this class the name Image
            // refers to the ImageSource property.
            image.SetBinding(Xamarin.Forms.Image.SourceProperty, new Binding(nameof(Image), source: this));
            var tap = new TapGestureRecognizer();
            tap.Tapped += (sender, e) => Run(Command, entry);
            image.GestureRecognizers.Add(tap);

            // The entry fills and expands, so the 20-wide image keeps its own slot after it.
            Content = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Children = { entry, image }
            };
        }

        public string CustomText
        {
            get => (string)GetValue(CustomTextProperty);
            set => SetValue(CustomTextProperty, value);
        }

        public string Placeholder
        {
            get => (string)GetValue(PlaceholderProperty);
            set => SetValue(PlaceholderProperty, value);
        }

        public int CursorPosition
        {
            get => (int)GetValue(CursorPositionProperty);
            set => SetValue(CursorPositionProperty, value);
        }

        public ImageSource Image
        {
            get => (ImageSource)GetValue(ImageProperty);
            set => SetValue(ImageProperty, value);
        }

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public ICommand EntryTextChanged
        {
            get => (ICommand)GetValue(EntryTextChangedProperty);
            set => SetValue(EntryTextChangedProperty, value);
        }

        public ICommand EntryFocussed
        {
            get => (ICommand)GetValue(EntryFocussedProperty);
            set => SetValue(EntryFocussedProperty, value);
        }

        public bool IsPassword
        {
            get => (bool)GetValue(IsPasswordProperty);
            set => SetValue(IsPasswordProperty, value);
        }

        public bool IsTextPredictionEnabled
        {
            get => (bool)GetValue(IsTextPredictionEnabledProperty);
            set => SetValue(IsTextPredictionEnabledProperty, value);
        }

        public Keyboard Keyboard
        {
            get => (Keyboard)GetValue(KeyboardProperty);
            set => SetValue(KeyboardProperty, value);
        }

        public int MaxLength
        {
            get => (int)GetValue(MaxLengthProperty);
            set => SetValue(MaxLengthProperty, value);
        }

        /// <summary>
        /// Shared by all three handlers. A null command, or one whose CanExecute returns false for
        /// this parameter, does nothing; comparing with true turns the null from ?. into false.
        /// </summary>
        private static void Run(ICommand command, object parameter)
        {
            if (command?.CanExecute(parameter) == true)
            {
                command.Execute(parameter);
            }
        }
    }
}
