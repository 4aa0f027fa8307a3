/*
 * Builds, in code, a popup for setting a seven-character numeric guest password: title, info hint,
 * a keypad-range segmented control, a numeric entry with backspace and random-code links, a
 * two-row digit keypad and a save/close footer. Nearly every interactive element is bound by path
 * (commands, Password, SelectedIndex, IsKeyPadZeroToNine) to the page's BindingContext, so the
 * actual behavior lives there. Static helpers look up styles in application resources and run the
 * translation and image markup extensions by hand through a small service provider.
 */
using System;
using System.Security.Cryptography;
using System.Reflection;
using FFImageLoading.Forms;
using Rg.Plugins.Popup.Animations;
using Rg.Plugins.Popup.Enums;
using Rg.Plugins.Popup.Pages;
using Xamarin.Essentials;
using ZenriDex.Controls;
using ZenriDex.Helper;
using Rg.Plugins.Popup.Services;
using System.Security;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.Devices.Tuya
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GuestPasswordSetPasswordPopupPage : PopupPage
    {
        private MessageControl HintFrame;
        private SegmentedButtonGroup segmented_control;
        private Entry txtPassword;

        public GuestPasswordSetPasswordPopupPage()
        {
            // Must run first, because it creates the fields that OnAppearing and EntryTextChanged
            // use.
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // 立即聚焦输入框
            txtPassword.Focus();
        }

        private void EntryTextChanged(object sender, TextChangedEventArgs e)
        {
            var newText = e.NewTextValue;
            if (newText == null)
                return;

            // For example, "123456" shows the hint and "1234567" hides it, so the hint is hidden
            // only at exactly seven characters.
            if (newText.Length == 7)
            {
                HintFrame.IsVisible = false;
            } else
            {
                HintFrame.IsVisible = true;
            }

            var text = ((Entry)sender).Text;
            // Eight or more characters are reverted to the previous text. That assignment raises
            // TextChanged again, and the handler then returns here or at the null check.
            if (text.Length <= 7)
                return;

            txtPassword.Text = e.OldTextValue;
        }

        private void InitializeComponent()
        {
            Animation = new ScaleAnimation
            {
                PositionIn = MoveAnimationOptions.Center,
                PositionOut = MoveAnimationOptions.Center,
                ScaleIn = 1.2,
                ScaleOut = 0.8,
                DurationIn = 400,
                DurationOut = 300,
                EasingIn = Easing.SinOut,
                EasingOut = Easing.SinIn,
                HasBackgroundAnimation = true
            };

            var stack = new StackLayout { Style = GetStyle("BaseStackLayoutStyle") };

            var titleLabel = new Label
            {
                Margin = new Thickness(0, 5, 0, 16),
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                Style = GetStyle("SectionTitleStyle")
            };
            titleLabel.Text = Translate<string>("tuya_door_lock_guest_password_set_password_title", titleLabel, Label.TextProperty);
            stack.Children.Add(titleLabel);

            HintFrame = new MessageControl { Margin = new Thickness(8, 8) };
            HintFrame.Image = (ImageSource)ResolveImage("info.svg", HintFrame, MessageControl.ImageProperty);
            HintFrame.Text = Translate<string>("tuya_door_lock_guest_password_set_password_hint_text", HintFrame, MessageControl.TextProperty);
            HintFrame.Title = Translate<string>("tuya_door_lock_guest_password_set_password_hint_title", HintFrame, MessageControl.TitleProperty);
            HintFrame.SetValue(MessageControl.MessageStyleProperty, MessageControl.MessageType.Standard);
            HintFrame.SetValue(MessageControl.MessageLevelProperty, MessageControl.MessageLevelEnum.Info);
            stack.Children.Add(HintFrame);

            segmented_control = new SegmentedButtonGroup
            {
                Style = GetStyle("MainSegmentedControlStyle"),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = Color.Transparent
            };
            segmented_control.SetBinding(SegmentedButtonGroup.SelectedIndexProperty, new Binding("SelectedIndex", BindingMode.TwoWay));
            segmented_control.SetValue(SegmentedButtonGroup.OffColorProperty, Color.Transparent);
            segmented_control.SetValue(SegmentedButtonGroup.SelectedTextColorProperty, Color.White);
            segmented_control.SetDynamicResource(SegmentedButtonGroup.OnColorProperty, "main_app_color");
            segmented_control.SetValue(Xamarin.Forms.Layout.PaddingProperty, new Thickness(8, 0));
            segmented_control.LabelStyle = GetStyle("SegmentedControlLabelStyle");

            var titleProperty = typeof(SegmentedButton).GetRuntimeProperty("Title");
            var keyPadOneToFive = new SegmentedButton();
            keyPadOneToFive.Title = Translate<string>("tuya_door_lock_guest_password_set_password_key_pad_1_5", keyPadOneToFive, titleProperty);
            segmented_control.SegmentedButtons.Add(keyPadOneToFive);
            var keyPadZeroToNine = new SegmentedButton();
            keyPadZeroToNine.Title = Translate<string>("tuya_door_lock_guest_password_set_password_key_pad_0_9", keyPadZeroToNine, titleProperty);
            segmented_control.SegmentedButtons.Add(keyPadZeroToNine);
            stack.Children.Add(segmented_control);

            var passwordArea = new StackLayout
            {
                Margin = new Thickness(0, 8, 0, 8),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(5)
            };

            var passwordGrid = new Grid
            {
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Star }
                }
            };

            var passwordStack = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            Grid.SetColumn(passwordStack, 0);

            txtPassword = new Entry
            {
                HorizontalTextAlignment = TextAlignment.End,
                MaxLength = 7,
                Keyboard = Keyboard.Numeric,
                Style = GetStyle("BaseEntryStyle"),
                Margin = new Thickness(5, 0, 0, 10)
            };
            txtPassword.SetBinding(Entry.TextProperty, new Binding("Password"));
            txtPassword.TextChanged += EntryTextChanged;
            passwordStack.Children.Add(txtPassword);

            var backspaceImage = new TintedImage
            {
                Style = GetStyle("DeviceFirmwareStatusIconStyle"),
                HorizontalOptions = LayoutOptions.Start
            };
            backspaceImage.Source = (ImageSource)ResolveImage("backspace.svg", backspaceImage, CachedImage.SourceProperty);
            backspaceImage.SetDynamicResource(TintedImage.TintColorProperty, "primary_color");
            backspaceImage.GestureRecognizers.Add(CreateTap("BackspaceCommand"));
            passwordStack.Children.Add(backspaceImage);
            passwordGrid.Children.Add(passwordStack);

            var randomCodeLabel = new Label
            {
                Style = GetStyle("ListeItemTelemetryLabelStyle"),
                HorizontalOptions = LayoutOptions.Center
            };
            Grid.SetColumn(randomCodeLabel, 1);
            randomCodeLabel.Text = Translate<string>("tuya_door_lock_guest_password_set_password_random_code", randomCodeLabel, Label.TextProperty);
            randomCodeLabel.GestureRecognizers.Add(CreateTap("RandomPasswordGeneratorCommand"));
            passwordGrid.Children.Add(randomCodeLabel);
            passwordArea.Children.Add(passwordGrid);

            var keyPad = new Grid
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Padding = new Thickness(20, 10),
                RowDefinitions =
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto }
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Star }
                }
            };
            keyPad.Children.Add(CreateKeyButton("1", 0, 0, "OneCommand", false));
            keyPad.Children.Add(CreateKeyButton("2", 0, 1, "TwoCommand", false));
            keyPad.Children.Add(CreateKeyButton("3", 0, 2, "ThreeCommand", false));
            keyPad.Children.Add(CreateKeyButton("4", 0, 3, "FourCommand", false));
            keyPad.Children.Add(CreateKeyButton("5", 0, 4, "FiveCommand", false));
            keyPad.Children.Add(CreateKeyButton("6", 1, 0, "SixCommand", true));
            keyPad.Children.Add(CreateKeyButton("7", 1, 1, "SevenCommand", true));
            keyPad.Children.Add(CreateKeyButton("8", 1, 2, "EightCommand", true));
            keyPad.Children.Add(CreateKeyButton("9", 1, 3, "NineCommand", true));
            keyPad.Children.Add(CreateKeyButton("0", 1, 4, "ZeroCommand", true));
            passwordArea.Children.Add(keyPad);
            stack.Children.Add(passwordArea);

            stack.Children.Add(new BoxView { Style = GetStyle("HorizontalSeparatorPopup") });

            var footer = new Grid
            {
                Margin = new Thickness(0, 8, 0, 0),
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = GridLength.Star },
                    new ColumnDefinition { Width = GridLength.Auto },
                    new ColumnDefinition { Width = GridLength.Star }
                }
            };
            footer.Children.Add(CreateFooterLabel("tuya_door_lock_guest_password_set_password_save_copy", 0, "SaveAndCopyCommand"));
            var footerSeparator = new BoxView { Style = GetStyle("VerticalSeparatorPopup") };
            Grid.SetColumn(footerSeparator, 1);
            footer.Children.Add(footerSeparator);
            footer.Children.Add(CreateFooterLabel("pairing_tuya_close", 2, "CancelCommand"));
            stack.Children.Add(footer);

            var frame = new Frame
            {
                Style = GetStyle("ListItemContainerFrameNoPaddingStyle"),
                Content = stack
            };

            Content = new ScrollView
            {
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                Margin = new Thickness(16, 0, 16, 0),
                Content = frame
            };
        }

        /// <summary>
        /// Places one digit button at the given cell and binds it to its own command, passing the
        /// digit string as the parameter. Buttons flagged zeroToNineOnly (6–9 and 0 in the second
        /// row) are enabled only while IsKeyPadZeroToNine is true.
        /// </summary>
        private static Button CreateKeyButton(string digit, int row, int column, string commandPath, bool zeroToNineOnly)
        {
            var button = new Button
            {
                Text = digit,
                Style = GetStyle("SetPasswordButtonKey")
            };
            Grid.SetRow(button, row);
            Grid.SetColumn(button, column);
            button.SetBinding(Button.CommandProperty, new Binding(commandPath));
            button.CommandParameter = digit;
            if (zeroToNineOnly)
                button.SetBinding(VisualElement.IsEnabledProperty, new Binding("IsKeyPadZeroToNine"));
            return button;
        }

        private static Label CreateFooterLabel(string textKey, int column, string commandPath)
        {
            var label = new Label
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Margin = new Thickness(10, 0, 10, 0),
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                Style = GetStyle("ListeItemTelemetryLabelStyle")
            };
            Grid.SetColumn(label, column);
            label.Text = Translate<string>(textKey, label, Label.TextProperty);
            label.SetDynamicResource(Label.TextColorProperty, "main_app_color");
            label.GestureRecognizers.Add(CreateTap(commandPath));
            return label;
        }

        /// <summary>
        /// The command is bound by path, so it resolves against whatever BindingContext the tapped
        /// element inherits.
        /// </summary>
        private static TapGestureRecognizer CreateTap(string commandPath)
        {
            var tap = new TapGestureRecognizer();
            tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(commandPath));
            return tap;
        }

        private static Style GetStyle(string key)
        {
            // The cast throws if the resource under this key is not a Style.
            return (Style)Application.Current.Resources[key];
        }

        private static T Translate<T>(string key, object target, object property)
        {
            // Runs the translation extension outside XAML, handing it the target object and
            // property it would normally get from the XAML parser.
            return (T)new TranslateExtension { Text = key }.ProvideValue(new ValueTarget(target, property));
        }

        private static object ResolveImage(string source, object target, object property)
        {
            return new ImageResolverExtension { Source = source }.ProvideValue(new ValueTarget(target, property));
        }

        /// <summary>
        /// Answers only IProvideValueTarget requests, returning itself, and returns null for any
        /// other service type.
        /// </summary>
        private sealed class ValueTarget : IServiceProvider, IProvideValueTarget
        {
            public ValueTarget(object targetObject, object targetProperty)
            {
                TargetObject = targetObject;
                TargetProperty = targetProperty;
            }

            public object TargetObject { get; }

            public object TargetProperty { get; }

            public object GetService(Type serviceType)
            {
                return serviceType == typeof(IProvideValueTarget) ? this : null;
            }
        }
    }
}
