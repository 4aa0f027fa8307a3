/*
 * Drives a tappable notice panel whose markup holds four alternative layouts (standard, pairing
 * with a spinner, inline time zone, and centered with an image), all reading Title and Text from
 * the control itself. CheckMessageStyles turns MessageStyle into three flags, and each layout's
 * visibility is bound to those flags; the standard layout is bound through the all-false
 * converter. SetStyle picks a set of named styles for MessageLevel, then copies them onto the
 * matching views of the other layouts. Changes made after construction reach OnPropertyChanged,
 * which restyles, relabels or rewires the panel at once. A tap runs Command through Execute.
 */
using System;
using System.Windows.Input;
using ZenriDex.Helper.Extensions;
using Xamarin.Forms;

namespace ZenriDex.Controls
{
    public partial class MessageControl : Frame
    {
        #region Types
        /// <summary>
        /// Selects the family of named styles applied in SetStyle; the bindable default is Success.
        /// </summary>
        public enum MessageLevelEnum
        {
            Success, Info, Warning, Error
        }
        /// <summary>
        /// CheckMessageStyles maps each value other than Standard to a fixed combination of the
        /// three layout flags.
        /// </summary>
        public enum MessageType
        {
            Standard, Pairing, Timezone, CenteredStandard
        }
        #endregion

        /// <summary>
        /// IsContinuousOperation, IsInline and CenteredWithImage are the flags the markup binds
        /// layout visibility to. Setting either of the first two reruns CheckMessageStyles, which
        /// can override the new value.
        /// </summary>
        public static readonly BindableProperty IsContinuousOperationProperty =
            BindableProperty.Create("IsContinuousOperation", typeof(bool), typeof(MessageControl), false, BindingMode.OneWay);
        public static readonly BindableProperty CenteredWithImageProperty =
            BindableProperty.Create("CenteredWithImage", typeof(bool), typeof(MessageControl), false, BindingMode.OneWay);
        /// <summary>
        /// When true, SetCommands neither shows the arrows nor attaches the tap command, even if
        /// Command is set.
        /// </summary>
        public static readonly BindableProperty CantClickProperty = BindableProperty.Create("CantClick", typeof(bool), typeof(MessageControl), false, BindingMode.OneWay);
        public static readonly BindableProperty IsInlineProperty =
            BindableProperty.Create("IsInline", typeof(bool), typeof(MessageControl), false, BindingMode.OneWay);
        public static readonly BindableProperty MessageLevelProperty =
            BindableProperty.Create("MessageLevel", typeof(MessageLevelEnum), typeof(MessageControl), MessageLevelEnum.Success, BindingMode.OneWay);
        public static readonly BindableProperty MessageStyleProperty =
            BindableProperty.Create("MessageStyle", typeof(MessageType), typeof(MessageControl), MessageType.Standard, BindingMode.OneWay);
        public static readonly BindableProperty CommandProperty = BindableProperty.Create("Command", typeof(ICommand), typeof(MessageControl), null, BindingMode.OneWay);
        public static readonly BindableProperty TitleProperty = BindableProperty.Create("Title", typeof(string), typeof(MessageControl), null, BindingMode.OneWay);
        /// <summary>
        /// Held as a FormattedString. OnPropertyChanged uses whether it is empty to show the
        /// standard text label and to pick the title row spacing.
        /// </summary>
        public static readonly BindableProperty TextProperty = BindableProperty.Create("Text", typeof(FormattedString), typeof(MessageControl), null, BindingMode.OneWay);
        public static readonly BindableProperty ImageProperty = BindableProperty.Create("Image", typeof(ImageSource), typeof(MessageControl), null, BindingMode.OneWay);

        #region Properties Setter/Getter
        public bool IsContinuousOperation
        {
            get => (bool)GetValue(IsContinuousOperationProperty);
            set => SetValue(IsContinuousOperationProperty, value);
        }
        public bool CenteredWithImage
        {
            get => (bool)GetValue(CenteredWithImageProperty);
            set => SetValue(CenteredWithImageProperty, value);
        }
        public bool CantClick
        {
            get => (bool)GetValue(CantClickProperty);
            set => SetValue(CantClickProperty, value);
        }
        public bool IsInline {
            get => (bool)GetValue(IsInlineProperty);
            set => SetValue(IsInlineProperty, value);
        }
        public MessageLevelEnum MessageLevel {
            get => (MessageLevelEnum)GetValue(MessageLevelProperty);
            set => SetValue(MessageLevelProperty, value);
        }
        public MessageType MessageStyle {
            get => (MessageType)GetValue(MessageStyleProperty);
            set => SetValue(MessageStyleProperty, value);
        }
        public ICommand Command {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }
        /// <summary>
        /// Builds a new Command on every read. The lambda reads Command at tap time, not at build
        /// time, so a command swapped in later still runs through the recognizer wired earlier.
        /// </summary>
        public Command OnTap => new Command(() => {
            Execute(Command);
        });
        /// <summary>
        /// Shared tap path: a null command is ignored, and CanExecute is checked with a null
        /// parameter before Execute is called, also with null.
        /// </summary>
        public static void Execute(ICommand command)
        {
            if (command == null) return;
            if (command.CanExecute(null)) command.Execute(null);
        }
        public string Title { get => (string)GetValue(TitleProperty); set => SetValue(TitleProperty, value); }
        public FormattedString Text { get => (FormattedString)GetValue(TextProperty); set => SetValue(TextProperty, value); }
        public ImageSource Image { get => (ImageSource)GetValue(ImageProperty); set => SetValue(ImageProperty, value); }
        #endregion
        /// <summary>
        /// Runs while every bindable property is at its default, so CheckMessageStyles sees
        /// Standard and SetStyle sees Success. Values assigned afterwards from markup or code
        /// arrive through OnPropertyChanged.
        /// </summary>
        public MessageControl()
        {
            InitializeComponent();

            // Both labels start hidden and are shown again only by the Title and Text change
            // handlers once a non-empty value arrives.
            text.IsVisible = title.IsVisible = false;
            CheckMessageStyles();

            title.Text = Title;
            text.FormattedText = Text;
            this.image.Source = Image;

            SetStyle();
            // Called here so that the arrows start hidden until a command is assigned.
            SetCommands();
        }

        /// <summary>
        /// Dispatches each bindable property change to its matching update. Changes to
        /// CenteredWithImage or to inherited Frame properties go only to the base.
        /// </summary>
        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            if (propertyName == ImageProperty.PropertyName)
            {
                // The new source goes to both the centered and the standard image views; the
                // constructor sets only the standard one.
                Centeredimage.Source = Image;
                this.image.Source = Image;
            }
            else if (propertyName == MessageLevelProperty.PropertyName)
            {
                SetStyle();
            }
            else if (propertyName == MessageStyleProperty.PropertyName) 
            {
                // CheckMessageStyles rewrites the flags. Each flag it changes comes back through
                // this method and reruns it, and the loop stops because a bindable property raises
                // a change only when its value differs.
                CheckMessageStyles();
            }
            else if (propertyName == CommandProperty.PropertyName || propertyName == CantClickProperty.PropertyName)
            {
                SetCommands();
            }
            else if (propertyName == TextProperty.PropertyName)
            {
                this.text.IsVisible = Text.IsNotEmpty();
                this.text.FormattedText = Text;
                // Rows get 6 units of spacing only when the title is non-empty and the text is
                // empty. For example, Title "Paired" with no Text gives 6, and adding Text drops
                // it to 0.
                infoContentContainer.RowSpacing = (Text.IsNotEmpty() || string.IsNullOrEmpty(Title) ? 0 : 6);
            }
            else if (propertyName == TitleProperty.PropertyName)
            {
                this.title.IsVisible = !String.IsNullOrEmpty(Title);
                this.title.Text = Title;
                infoContentContainer.RowSpacing = (Text.IsNotEmpty() || string.IsNullOrEmpty(Title) ? 0 : 6);
            }
            else if (propertyName == IsContinuousOperationProperty.PropertyName || propertyName == IsInlineProperty.PropertyName) CheckMessageStyles();
        }

        /// <summary>
        /// Shows the tap affordance only when a command exists and clicks are allowed. All arrows
        /// are hidden and the tap command detached first, so a later null Command or a true
        /// CantClick takes them down again.
        /// </summary>
        public void SetCommands()
        {
            pairingArrow.IsVisible = arrow.IsVisible = timeZoneArrow.IsVisible = CenteredArrow.IsVisible = false;
            tapGestureRecognizer.Command = null;
            if (Command != null && !CantClick)
            {
                tapGestureRecognizer.Command = OnTap;
                pairingArrow.IsVisible = arrow.IsVisible = timeZoneArrow.IsVisible = CenteredArrow.IsVisible = true;
            }
        }

        /// <summary>
        /// Maps MessageStyle to the layout flags. Pairing forces IsInline to false, so a caller who
        /// sets IsInline to true under Pairing sees it reset on the re-entry from
        /// OnPropertyChanged. Standard changes no flag, so it shows the standard layout only while
        /// all three flags are already false.
        /// </summary>
        public void CheckMessageStyles()
        {
            switch (MessageStyle)
            {
                case MessageType.Pairing:
                    IsContinuousOperation = true;
                    IsInline = false;
                    CenteredWithImage = false;
                    break;
                case MessageType.Timezone:
                    IsInline = true;
                    IsContinuousOperation = false;
                    CenteredWithImage = false;
                    break;
                case MessageType.CenteredStandard:
                    IsInline = false;
                    IsContinuousOperation = false;
                    CenteredWithImage = true;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Applies the level's named styles to the standard layout's views, the pairing arrow and
        /// the spinner, then copies them to the other layouts so that all four match. The copies
        /// must follow the switch because they read the styles it has just set.
        /// </summary>
        public void SetStyle()
        {
            switch (MessageLevel)
            {
                case MessageLevelEnum.Info:
                    title.Style = Helper.Helper.GetStyle("InfoMessageHeaderLabelStyle");
                    text.Style = Helper.Helper.GetStyle("InfoMessageTextLabelStyle");
                    image.Style = Helper.Helper.GetStyle("InfoContentColorBaseLegendImageStyle");
                    frame.Style = Helper.Helper.GetStyle("InfoMessageContainerFrameStyle");
                    pairingArrow.Style = Helper.Helper.GetStyle("InfoArrowImageStyle");
                    activityIndicator.Style = Helper.Helper.GetStyle("InfoActivityIndicatorStyle");
                    break;
                case MessageLevelEnum.Warning:
                    title.Style = Helper.Helper.GetStyle("WarningMessageHeaderLabelStyle");
                    text.Style = Helper.Helper.GetStyle("WarningMessageTextLabelStyle");
                    image.Style = Helper.Helper.GetStyle("WarningContentColorBaseLegendImageStyle");
                    frame.Style = Helper.Helper.GetStyle("WarningMessageContainerFrameStyle");
                    pairingArrow.Style = Helper.Helper.GetStyle("WarningArrowImageStyle");
                    activityIndicator.Style = Helper.Helper.GetStyle("WarningActivityIndicatorStyle");
                    break;
                case MessageLevelEnum.Error:
                    title.Style = Helper.Helper.GetStyle("ErrorMessageHeaderLabelStyle");
                    text.Style = Helper.Helper.GetStyle("ErrorMessageTextLabelStyle");
                    image.Style = Helper.Helper.GetStyle("ErrorContentColorBaseLegendImageStyle");
                    frame.Style = Helper.Helper.GetStyle("ErrorMessageContainerFrameStyle");
                    pairingArrow.Style = Helper.Helper.GetStyle("ErrorArrowImageStyle");
                    activityIndicator.Style = Helper.Helper.GetStyle("ErrorActivityIndicatorStyle");
                    break;
                case MessageLevelEnum.Success:
                    title.Style = Helper.Helper.GetStyle("SuccessMessageHeaderLabelStyle");
                    text.Style = Helper.Helper.GetStyle("SuccessMessageTextLabelStyle");
                    image.Style = Helper.Helper.GetStyle("SuccessContentColorBaseLegendImageStyle");
                    frame.Style = Helper.Helper.GetStyle("SuccessMessageContainerFrameStyle");
                    pairingArrow.Style = Helper.Helper.GetStyle("SuccessArrowImageStyle");
                    activityIndicator.Style = Helper.Helper.GetStyle("SuccessActivityIndicatorStyle");
                    break;
                // Reached only for values outside the four named levels, such as a cast integer;
                // these fall back to the Info styles.
                default:
                    title.Style = Helper.Helper.GetStyle("InfoMessageHeaderLabelStyle");
                    text.Style = Helper.Helper.GetStyle("InfoMessageTextLabelStyle");
                    image.Style = Helper.Helper.GetStyle("InfoContentColorBaseLegendImageStyle");
                    frame.Style = Helper.Helper.GetStyle("InfoMessageContainerFrameStyle");
                    pairingArrow.Style = Helper.Helper.GetStyle("InfoArrowImageStyle");
                    activityIndicator.Style = Helper.Helper.GetStyle("InfoActivityIndicatorStyle");
                    break;
            }
            // centered styling
            Centeredimage.Style = image.Style;
            //pairing style
            pairingText.Style = title.Style;

            // time zone styling
            timeZoneTitle.Style = title.Style;
            timeZoneArrow.Style = pairingArrow.Style;

            // arrow and centered styling
            arrow.Style = pairingArrow.Style;
            // The centered arrow shares the pairing arrow's style, as the standard and time-zone
            // arrows do above, so every layout's arrow follows the level.
            CenteredArrow.Style = pairingArrow.Style;
            CenteredText.Style = text.Style;

            // The pairing layout's second label takes the standard text style. The time-zone value
            // label is not restyled here and keeps the style set in markup.
            removalText.Style = text.Style;
        }
    }
}
