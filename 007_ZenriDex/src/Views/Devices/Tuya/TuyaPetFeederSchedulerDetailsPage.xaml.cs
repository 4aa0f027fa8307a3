/*
 * Shows the details of one pet-feeder schedule. Each constructor builds a
 * TuyaPetFeederSchedulerDetailsPageViewModel from the ids it is given, and the page passes its
 * appearing and disappearing on to that view model. The page also implements ITimeZonePage.
 */
using System;
namespace ZenriDex.Views.Devices.Tuya {
    
    
    public partial class TuyaPetFeederSchedulerDetailsPage : global::Xamarin.Forms.ContentPage, ZenriDex.ViewModels.ITimeZonePage {
        
        public TuyaPetFeederSchedulerDetailsPage(string scheduleId, string deviceId, string clusterId, string endpoint, bool fromDeviceDetails = false) {
            this.InitializeComponent();
            this.BindingContext = new ZenriDex.ViewModels.Devices.Tuya.TuyaPetFeederSchedulerDetailsPageViewModel(scheduleId, deviceId, clusterId, endpoint, fromDeviceDetails);
        }

        /// <summary>
        /// Used when the caller already holds the schedule as a GetRulesDatum; it goes to the view
        /// model along with the same ids and the fromDeviceDetails flag.
        /// </summary>
        public TuyaPetFeederSchedulerDetailsPage(ZenriDex.Models.Responses.GetRulesDatum schedule, string scheduleId, string deviceId, string clusterId, string endpoint, bool fromDeviceDetails = false) {
            this.InitializeComponent();
            this.BindingContext = new ZenriDex.ViewModels.Devices.Tuya.TuyaPetFeederSchedulerDetailsPageViewModel(schedule, scheduleId, deviceId, clusterId, endpoint, fromDeviceDetails);
        }

        /// <summary>
        /// The view model's active call is not awaited, so the page finishes appearing before the
        /// view model's work ends.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            ((ZenriDex.ViewModels.Devices.Tuya.TuyaPetFeederSchedulerDetailsPageViewModel)this.BindingContext).OnViewModelActiveAsync(this, EventArgs.Empty);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            ((ZenriDex.ViewModels.Devices.Tuya.TuyaPetFeederSchedulerDetailsPageViewModel)this.BindingContext).OnViewModelInactiveAsync(this, EventArgs.Empty);
        }
    }
}
