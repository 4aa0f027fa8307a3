using ZenriDex.DependencyInjection;
using ZenriDex.ExceptionRule;
using ZenriDex.ViewModels;
using ZenriDex.ViewModels.Trigger;
using ZenriDex.ViewModels.Rule;
using ZenriDex.WrapperModel;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZenriDex.Views.Config.Device.DeviceDetail;
using Rg.Plugins.Popup.Extensions;
using ZenriDex.Models.Config.Device.DeviceDetail;
using ZenriDex.Services;
using System.Threading.Tasks;
using ZenriDex.DependencyInjection.Devices;
using Rg.Plugins.Popup.Pages;
using ZenriDex.ViewModels.Action;
using ZenriDex.WrapperModel.Rule;

using System.ComponentModel;
using System.Runtime.CompilerServices;

using ZenriDex.App;

namespace ZenriDex.Views.Rule
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AdvanceRuleWizardPage : ContentPage,ITimeZonePage
    {
        public string DisplayingTimezone
        {
            get => actionRuleVM.GetDisplayingTimezone();
        }
        int currentViewIndex = 0;
        int currentViewIndexFrame = 0;

        public int CurrentViewIndex
        {
            get => currentViewIndex;
            set
            {
                SetProperty(ref currentViewIndex, value);
            }
        }

        public int CurrentViewIndexFrame
        {
            get => currentViewIndexFrame;
            set
            {
                SetProperty(ref currentViewIndexFrame, value);
            }
        }

        private RuleSettingFrame ruleSettingFrame;

        public RuleSettingFrame RuleSettingFrame
        {
            get => ruleSettingFrame;
            set
            {
                SetProperty(ref ruleSettingFrame, value);
            }
        }

        ActionRuleViewModel actionRuleVM = null;
        ActionRuleWrapper actionRuleWrapper = null;
        IList<ExtendedActionRuleTrigger> triggerOptions;
        IList<ActionSettingFrame> actionSettingList;
        Task t = null;
        LocationListPageViewModel locationListPageViewModel;
        CollectionDataListPageViewModel CollectionDataListPageVM;
        bool IsFirstLoad = true;
        public AdvanceRuleWizardPage(ActionRuleViewModel vm)
        {
            InitializeComponent();
            this.BindingContext = vm;
            actionRuleVM = vm;
            actionRuleWrapper = actionRuleVM.EditingActionRuleWrapper;
            this.locationListPageViewModel = new LocationListPageViewModel(vm,this);
            this.locationListPageViewModel.PropertyChanged += OnLocationChanged;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            if (IsFirstLoad)
            {
                triggerOptions = actionRuleVM.GenerateMockTriggerOptions();
                ruleSettingFrame = RuleSettingView.InitRuleSetting(this);


                actionSettingList = ActionSettingView.InitActionSettingList();
                actionRuleVM.CurrentFormDevice = actionRuleWrapper.FormDevice;
                if (this.actionRuleVM.CurrentFormDevice == null && this.actionRuleVM.PropertyCategoryToDisplay == 0)
                {
                    this.ToggleLoading(true);
                }
                actionRuleVM.PropertyChanged += OnViewModelPropertyChanged;
                IsFirstLoad = false;
            }
            CurrentViewIndex = actionRuleVM.FormWizardStep;
            CurrentViewIndexFrame = actionRuleVM.FormWizardStepFrame;

            WizardInit();
            Task.Run(this.PostInit);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
        }

        private async Task PostInit()
        {
            actionRuleVM.IsPropertyCategoryLoading = true;
            actionRuleVM.CommandRefreshImageDisplay();
            int timeOut = 0;
            // timeout rate: 1second
            while (true)
            {
                if (this.actionRuleVM.ActionPropertyGetters.Count != 0 || this.actionRuleVM.PropertyCategoryToDisplay == 0 || timeOut >= 10)
                {
                    try
                    {
                        this.ruleSettingFrame.DisplayPropertyCategory(this.CurrentViewIndex == 2);
                        this.ruleSettingFrame.DisplayNumericalCollectionDataset(this.CurrentViewIndex == 2);
                        this.ruleSettingFrame.DisplayFridgeItems(this.CurrentViewIndex == 2);
                        this.ruleSettingFrame.DisplayStates(this.CurrentViewIndex == 2);
                        this.ruleSettingFrame.DisplayTrafficButtonLight(this.CurrentViewIndex == 2);
                    }
                    catch (RuleException)
                    {
                        this.actionRuleVM.IsPropertyCategoryLoading = false;
                        this.ToggleLoading(false);
                        return;
                    }

                    // Update Android RecyclerView
                    await this.ruleSettingFrame.InitTriggerList().ContinueWith(t => { this.ruleSettingFrame.FinalOnApppearing(this.actionRuleVM, this.triggerOptions, TriggerSettingView.TriggerList); });
                    this.actionRuleVM.IsPropertyCategoryLoading = false;
                    this.ToggleLoading(false);
                    return;
                }
                timeOut++;
                Console.WriteLine("blocked by all loading ok");
                System.Threading.Thread.Sleep(100);
            }
        }

        void WizardInit()
        {
            // For Wizard
            ManualRuleFormStatus cStatus = actionRuleVM.CurrentFormWizardStatus;
            if (cStatus == null) return;

            if(actionRuleVM.FormWizardStep < 1)
            {
                this.CanGoForward = actionRuleVM.FormWizardStepSettingReadySet.Contains(0);
                this.CanGoBackward = false;
            }
            else
            {
                this.CanGoForward = actionRuleVM.FormWizardStepSettingReadySet.Contains(actionRuleVM.FormWizardStep);
                this.CanGoBackward = true;
            }
        }

        void SetProperty<T>(ref T backingstore, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(backingstore, value)) return;

            backingstore = value;

            OnPropertyChanged(propertyName);

            if (propertyName == "CurrentViewIndex")
            {
                WizardInit();
            }
            
        }

        void OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (!e.PropertyName.Equals("FormWizardStep") && !e.PropertyName.Equals("FormWizardStepFrame")) return;
            CurrentViewIndex = actionRuleVM.FormWizardStep;
            CurrentViewIndexFrame = actionRuleVM.FormWizardStepFrame;
        }

        void OnLocationChanged(object sender,PropertyChangedEventArgs e)
        {
            if (e.PropertyName != "SelectedIndex") return;

            ruleSettingFrame.TransferDataLocationList();
            ruleSettingFrame.LocationValueCanvas.UpdateGraph((int)actionRuleVM.SelectedLocation[1]);

            //Occupancy Reminder: load suggested rule if conditions met
            this.actionRuleVM.CheckOccReminderSuggestedRule();
        }

        async void LoadingCommandClick(object sender,EventArgs args)
        {
            await Navigation.PopPopupAsync();
        }
    }
}
