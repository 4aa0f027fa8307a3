/*
 * Turns an alert configuration into bindable dialog state and reports which button the user
 * pressed. The constructor copies the title, plain and formatted message, button captions, cancel
 * visibility and interaction flag from the configuration into properties. It also creates the two
 * commands and picks the confirm text colour. Pressing a button runs its command, which passes the
 * user's choice to the stored callback; the dialog itself keeps no record of the choice.
 */
using ZenriDex.Manager.Theme;
using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace ZenriDex.Controls.UserDialogsControl
{
    public class UserDialogsControlViewModel : ViewModels.ViewModelBaseFody
    {
        private string title;
        private string info;
        private FormattedString formattedInfo;
        private bool okButtonVisibility;
        private bool isInteraction;
        private bool cancelButtonVisibility;
        private string okButtonTitle;
        private string cancelButtonTitle;
        private Color okTextColor = ThemeManager.MainAppColor;

        /// <summary>
        /// The configuration is read member by member without a null check, so it must not be null.
        /// The callback may be null, in which case button presses report nothing.
        /// </summary>
        public UserDialogsControlViewModel(UserDialogAlertConfig userDialogAlertConfig, Action<bool?> callback)
        {
            Title = userDialogAlertConfig.Title;
            Info = userDialogAlertConfig.Info;
            FormattedInfo = userDialogAlertConfig.FormatedInfo;
            CancelButtonVisibility = userDialogAlertConfig.IsCancelVisible;
            OKButtonTitle = userDialogAlertConfig.OKText;
            CancelButtonTitle = userDialogAlertConfig.CancelText;
            CancelButtonVisibility = userDialogAlertConfig.IsCancelVisible;
            SelectedAction = callback;
            OKCommand = new Command(OnOKClicked);
            CancelCommand = new Command(OnCancelClicked);
            // Destructive alerts get the red alert text colour from the helper, and all others use
            // the theme's main colour.
            OkTextColor = userDialogAlertConfig.IsDestructive ? Helper.Helper.GetTextColor(nameof(Helper.Helper.GetNDKeyValues.RedAlert)) : ThemeManager.MainAppColor;
            IsInteraction = userDialogAlertConfig.IsInteraction;
        }

        /// <summary>
        /// Public and settable, so the receiver of the choice can be replaced after construction.
        /// The commands in this class only ever pass true or false, never null.
        /// </summary>
        public Action<bool?> SelectedAction { get; set; }

        void OnCancelClicked(object obj)
        {
            // The null-conditional call makes a press harmless when no callback is set.
            SelectedAction?.Invoke(false);
        }

        void OnOKClicked(object obj)
        {
            SelectedAction?.Invoke(true);
        }

        public ICommand CancelCommand { get; }

        public ICommand OKCommand { get; }

        public bool OKButtonVisibility
        {
            get => okButtonVisibility;
            set => SetProperty(ref okButtonVisibility, value);
        }

        public bool IsInteraction
        {
            get => isInteraction;
            set => SetProperty(ref isInteraction, value);
        }

        public bool CancelButtonVisibility
        {
            get => cancelButtonVisibility;
            set => SetProperty(ref cancelButtonVisibility, value);
        }

        public string OKButtonTitle
        {
            get => okButtonTitle;
            set => SetProperty(ref okButtonTitle, value);
        }
        
        public string CancelButtonTitle
        {
            get => cancelButtonTitle;
            set => SetProperty(ref cancelButtonTitle, value);
        }

        public Color OkTextColor
        {
            get => okTextColor;
            set => SetProperty(ref okTextColor, value);
        }

        public string Title
        {
            get => title;
            set => SetProperty(ref title, value);
        }

        public string Info
        {
            get => info;
            set => SetProperty(ref info, value);
        }

        /// <summary>
        /// Both the plain and the formatted message are filled from the configuration, and neither
        /// clears the other.
        /// </summary>
        public FormattedString FormattedInfo
        {
            get => formattedInfo;
            set => SetProperty(ref formattedInfo, value);
        }
    }
}
