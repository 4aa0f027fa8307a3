/*
 * Edits one check or action the wizard has already built, writing each setting straight into that
 * item. Taps on the spans of the item's text arrive through MessagingCenter, but only while the
 * page is active. The span's Param picks the editor: an action sheet, a popup or the inline time
 * picker. The item's type decides which properties do anything: colour for device actions, text
 * for notifications, time for time checks. IsSaveEnabled is computed from the item, so each change
 * raises it by hand. Saving closes the modal and passes the item to the rule or scene wizard
 * below.
 */
using System;
using System.Linq;
using System.Windows.Input;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using ZenriDex.Helper;
using ZenriDex.Models.Responses;
using ZenriDex.ViewModels.Rule.Models;
using ZenriDex.ViewModels.Scenes;
using ZenriDex.Views.Rule;
using ZenriDex.Views.Scenes;

namespace ZenriDex.ViewModels.Rule
{
    // Last step of adding a check or an action in the rule and scene wizards: shows the chosen item
    // (with its colour, or its notification text); a tap on a value of its text picks that value (a
    // mode, the weekdays, a time, a dim level), and saving hands it to the wizard under the modal.
    public class AdvancedRuleValuePickersPageViewModel : ViewModelBase
    {
        /// <summary>
        /// Stored mode keys; the action sheet's localized names are built from them in the same
        /// order, so one index maps a name back to its key.
        /// </summary>
        private static readonly string[] Modes = { "home", "night", "away", "off" };

        private readonly AdvancedRuleWizardItemUIModel item;
        private bool isTimePickerVisible;

        public AdvancedRuleValuePickersPageViewModel(AdvancedRuleWizardItemUIModel advancedRuleWizardItemUIModel)
        {
            item = advancedRuleWizardItemUIModel;
            PageTitle = item.Caption;
            DisplayText = item.SubTitle;
            CloseCommand = new Command(() => Helper.Helper.PopModalPage());
            ColorTapCommand = new Command(OnColorTapped);
            SaveCheckOrActionCommand = new Command(OnSave);
        }

        public string PageTitle { get; }
        public FormattedString DisplayText { get; }
        public ICommand CloseCommand { get; }
        public ICommand ColorTapCommand { get; }
        public ICommand SaveCheckOrActionCommand { get; }

        public bool IsColorVisible => (item as DeviceAdvancedRuleWizardActionUIModel)?.IsColorVisible ?? false;

        public Color SelectedColor
        {
            get => (item as DeviceAdvancedRuleWizardActionUIModel)?.SelectedColor ?? Color.Default;
            set
            {
                // Only device actions hold a colour; for other items the setter does nothing and
                // the getter gives Color.Default.
                if (item is DeviceAdvancedRuleWizardActionUIModel deviceAction)
                {
                    deviceAction.SelectedColor = value;
                    OnPropertyChanged();
                }
            }
        }

        public bool IsEditNotificationPresent => item is NotificationAdvancedRuleWizardActionUIModel;

        public string NotificationText
        {
            get => (item as NotificationAdvancedRuleWizardActionUIModel)?.NotificationText;
            set
            {
                if (item is NotificationAdvancedRuleWizardActionUIModel notification)
                {
                    notification.NotificationText = value;
                    OnPropertyChanged();
                    // The item's validity is asked again after each edit, so Save follows the
                    // text.
                    OnPropertyChanged(nameof(IsSaveEnabled));
                }
            }
        }

        /// <summary>
        /// Items that are neither an action model nor a check model never enable Save.
        /// </summary>
        public bool IsSaveEnabled => item is AdvancedRuleWizardActionUIModel action ? action.IsActionValid()
                                   : item is AdvancedRuleWizardCheckUIModel check && check.IsCheckValid();

        /// <summary>
        /// Shown once the time of a time check is tapped.
        /// </summary>
        public bool IsTimePickerVisible
        {
            get => isTimePickerVisible;
            set => SetProperty(ref isTimePickerVisible, value);
        }

        /// <summary>
        /// The time of a time check (its hour and minute).
        /// </summary>
        public TimeSpan Time
        {
            // A TimeDuration of -1 means no time is set yet, and it shows as 00:00.
            get => item is TimeAdvancedRuleWizardCheckUIModel time && time.TimeDuration != -1 ? new TimeSpan(time.TimeDuration) : TimeSpan.Zero;
            set
            {
                if (item is TimeAdvancedRuleWizardCheckUIModel time)
                {
                    // Seconds are dropped: a picked 07:30:45 is stored as the ticks of 07:30:00.
                    time.TimeDuration = new TimeSpan(value.Hours, value.Minutes, 0).Ticks;
                    OnPropertyChanged();
                    OnPropertyChanged(nameof(IsSaveEnabled));
                }
            }
        }

        public override void OnViewModelActiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelActiveAsync(sender, eventArgs);
            // The subscription exists only while the page is active; OnViewModelInactiveAsync
            // removes it.
            MessagingCenter.Subscribe<Span>(this, Constants.Messages.ADVANCED_RULE_SPAN_CLICKED, OnValueTapped);
        }

        public override void OnViewModelInactiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelInactiveAsync(sender, eventArgs);
            MessagingCenter.Unsubscribe<Span>(this, Constants.Messages.ADVANCED_RULE_SPAN_CLICKED);
        }

        private async void OnValueTapped(Span span)
        {
            // The message carries any tapped span, so spans without a Param, or not part of this
            // page's DisplayText, are ignored.
            if (!(span.BindingContext is Param param) || DisplayText?.Spans.Contains(span) != true)
            {
                return;
            }
            switch (param.category)
            {
                case "mode" when item is GatewayAdvancedRuleWizardActionUIModel gatewayAction:
                    var names = Modes.Select(Helper.Helper.GetCurrentMode).ToArray();
                    var choice = await Application.Current.MainPage.DisplayActionSheet(item.Caption, Helper.Helper.GetLocalizedString("cancel"), null, names);
                    // Cancelling or dismissing the sheet gives a value that is not in names, so
                    // nothing is set.
                    if (Array.IndexOf(names, choice) >= 0)
                    {
                        // The value stored is the mode key, not the shown name.
                        gatewayAction.SetParamValue(param, Modes[Array.IndexOf(names, choice)]);
                    }
                    break;
                case "dow" when item is TimeAdvancedRuleWizardCheckUIModel weekdaysCheck:
                    // The popup starts from a copy of the current weekdays, or from null when none
                    // are set.
                    var weekdays = new ChooseWeekDaysPopupPageViewModel(weekdaysCheck.Weekdays?.ToList());
                    weekdays.EventWeekDays += days =>
                    {
                        weekdaysCheck.Weekdays = days;
                        OnPropertyChanged(nameof(IsSaveEnabled));
                    };
                    await PopupNavigation.Instance.PushAsync(new ChooseWeekDaysPopupPage { BindingContext = weekdays });
                    break;
                case "dim_level" when item is DeviceAdvancedRuleWizardActionUIModel deviceAction:
                    // The span's current text is passed only when the param already has a value,
                    // so an unset level opens with no preset.
                    var dimLevel = new SelectDimLevelPopupPageViewModel(deviceAction.Device?.dalrofenId, deviceAction.ParamValues.ContainsKey(param.id) ? span.Text : null);
                    dimLevel.EventDimLevelSelected += percent =>
                    {
                        // The percent text is cut at the % sign and scaled to the range 0–255. For
                        // example, "100%" gives 100 × 2.55, which rounds to 255 and is passed to
                        // GetHexFromInt for two digits.
                        deviceAction.SetParamValue(param, Helper.Helper.GetHexFromInt((int)Math.Round(Convert.ToDouble(percent.Split('%')[0]) * 2.55), 2));
                        OnPropertyChanged(nameof(IsSaveEnabled));
                    };
                    await PopupNavigation.Instance.PushAsync(new SelectDimLevelPopupPage { BindingContext = dimLevel });
                    break;
                case "time" when item is TimeAdvancedRuleWizardCheckUIModel:
                    Time = Time; // the time the picker shows counts from the first tap
                    IsTimePickerVisible = true;
                    break;
            }
            // Raised after every tap, including taps that matched no case.
            OnPropertyChanged(nameof(IsSaveEnabled));
        }

        private void OnColorTapped()
        {
            // The popup opens on the current colour; a pick is written back through SelectedColor,
            // which raises the change.
            var popupViewModel = new SetColorPopupPageViewModel(SelectedColor);
            popupViewModel.EventColorSelected += color => SelectedColor = color;
            PopupNavigation.Instance.PushAsync(new SetColorPopupPage { BindingContext = popupViewModel });
        }

        private void OnSave()
        {
            // Popping the modal returns the page that receives the item; for any other page type
            // the item is not added.
            var page = Helper.Helper.PopModalPage();
            if (page is AdvanceRuleWizardPage advanceRuleWizardPage)
            {
                ((AdvanceRuleWizardPageViewModel)advanceRuleWizardPage.BindingContext).AddAdvancedRuleWizardItemUIModel(item);
            }
            else if (page is ScenesWizardPage scenesWizardPage)
            {
                ((ScenesWizardPageViewModel)scenesWizardPage.BindingContext).AddAdvancedRuleWizardItemUIModel(item);
            }
        }
    }
}
