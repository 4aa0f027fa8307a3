using System.Windows.Input;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using ZenriDex.ViewModels.Rule.Models;
using ZenriDex.ViewModels.Scenes;
using ZenriDex.Views.Rule;
using ZenriDex.Views.Scenes;

namespace ZenriDex.ViewModels.Rule
{
    // Last step of adding a check or an action in the rule and scene wizards: shows the chosen item
    // (with its colour, or its notification text), and saving hands it to the wizard under the modal.
    public class AdvancedRuleValuePickersPageViewModel : ViewModelBase
    {
        private readonly AdvancedRuleWizardItemUIModel item;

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
                    OnPropertyChanged(nameof(IsSaveEnabled));
                }
            }
        }

        public bool IsSaveEnabled => item is AdvancedRuleWizardActionUIModel action ? action.IsActionValid()
                                   : item is AdvancedRuleWizardCheckUIModel check && check.IsCheckValid();

        private void OnColorTapped()
        {
            var popupViewModel = new SetColorPopupPageViewModel(SelectedColor);
            popupViewModel.EventColorSelected += color => SelectedColor = color;
            PopupNavigation.Instance.PushAsync(new SetColorPopupPage { BindingContext = popupViewModel });
        }

        private void OnSave()
        {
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
