/*
 * Lets the user pick a gateway time zone from a list read from an embedded JSON resource. On
 * activation, and whenever the selected gateway's info changes, the list is rebuilt and the entry
 * whose value equals the gateway's timezone is marked. Selecting an entry shows a busy indicator,
 * sends that entry's tz and value through the gateway service and pops back to the previous page,
 * and a toast reports the outcome when the request finishes. TimeZoneListModel and Timezone give
 * the JSON shape and also serve as the bound rows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Newtonsoft.Json;
using ZenriDex.Data.Gateway;
using ZenriDex.Helper;
using ZenriDex.Models.Gateway;
using ZenriDex.Views;
using Xamarin.Forms;
using ZenriDex.PlatformInterfaces;
using ZenriDex.Models.Responses;

namespace ZenriDex.ViewModels
{
    public class ChangeTimeZoneViewModel : ViewModelBase
    {

        readonly INavigation navigation;
        private readonly ILogger logger;
        IGatewayService gatewayService;

        List<Timezone> listOfTimeZone;
        Timezone selectedItem;
        public ChangeTimeZoneViewModel(INavigation navigation)
        {
            this.navigation = navigation;
            logger = DependencyService.Get<ILogManager>().GetLog();
            gatewayService = DependencyService.Get<IGatewayService>();
        }

        /// <summary>
        /// Builds the list from the gateway selected in app state before subscribing to gateway
        /// updates.
        /// </summary>
        public override void OnViewModelActiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelActiveAsync(sender, eventArgs);

            SetTimeList(((App)Application.Current).State.SelectedGateway);
            MessagingCenter.Subscribe<object, GatewayModel>(this, Helper.Constants.Messages.GATEWAY_INFO_CHANGED,
            OnGatewayInfoChanged);
        }

        /// <summary>
        /// Rebuilds only when the update is for the gateway selected in app state.
        /// </summary>
        private void OnGatewayInfoChanged(object obj, GatewayModel gateway)
        {
            var tempGateway = ((App)Application.Current).State.SelectedGateway;
            if (tempGateway.gatewayId == gateway.gatewayId)
            {
                SetTimeList(gateway);
            }
        }

        /// <summary>
        /// Re-reads and deserializes the resource on every call, so each rebuild yields new
        /// Timezone objects and discards earlier marks.
        /// </summary>
        void SetTimeList(GatewayModel model)
        {
            var assembly = typeof(ChangeTimeZonePage).GetTypeInfo().Assembly;
            // The manifest resource name is the default namespace plus folder plus file name;
            // moving or renaming timezone.js changes this name.
            string path = "ZenriDex.ExternalFiles.timezone.js";
            using (var reader = new StreamReader(assembly.GetManifestResourceStream(path)))
            {
                // The JSON needs a top-level "timezones" array whose objects carry text, value and
                // tz; CheckedIcon and Visibility are then set in code for every entry.
                var obj = JsonConvert.DeserializeObject<TimeZoneListModel>(reader.ReadToEnd());
                foreach (Timezone item in obj.timezones)
                {
                    item.CheckedIcon = Helper.Helper.GetSvgImageSource("checkbox_checked.svg");
                    item.Visibility = false;
                }
                // A null gateway timezone leaves every entry unmarked; otherwise the first entry
                // whose value matches exactly is marked.
                if (model.timezone != null)
                {
                    var current = obj.timezones.FirstOrDefault(i => i.value == model.timezone);
                    if (current != null)
                    {
                        current.Visibility = true;
                    }
                }
                // Assigned after marking, so the list reaches the view with its mark already set.
                ListOfTimeZone = obj.timezones;
            }
        }

        public override void OnViewModelInactiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelInactiveAsync(sender, eventArgs);

            MessagingCenter.Unsubscribe<object, GatewayModel>(this,
            Helper.Constants.Messages.GATEWAY_INFO_CHANGED);
        }

        public List<Timezone> ListOfTimeZone
        {
            get { return listOfTimeZone; }
            set
            {
                SetProperty(ref listOfTimeZone, value);
            }
        }

        /// <summary>
        /// Setting the same entry again does nothing. The request task is not awaited, so the page
        /// pop queued on the UI thread can run before the response; the indicator and toast are
        /// handled when the request completes.
        /// </summary>
        public Timezone SelectedItem
        {
            get { return selectedItem; }
            set
            {
                if (selectedItem != value)
                {
                    SetProperty(ref selectedItem, value);
                    DisplayIndicator(Helper.Helper.GetLocalizedString("indicator_message"));
                    TimeZoneChangeService(selectedItem);
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        NavigateToEditHub();
                    });
                }
            }
        }
        /// <summary>
        /// Sends both the entry's tz and its value. The indicator is hidden before the status is
        /// checked: only "ok" gives the success toast, and any other status or an exception gives
        /// the error toast.
        /// </summary>
        private async Task TimeZoneChangeService(Timezone selectedItem)
        {
           
            try
            {
                ChangeTimeZoneResponse response = await gatewayService.CallTimeZoneChangedAsync(selectedItem.tz, selectedItem.value);
                HideIndicator();
                if (string.Equals(response.status, "ok"))
                {
                    ShowToast(Helper.Helper.GetLocalizedString("timezone_changed"), Constants.TOAST_DURATION, Helper.Helper.GetLocalizedString("toast_button_ok"));
                }
                else
                {
                    ShowToast(Helper.Helper.GetLocalizedString("error_time"), Constants.TOAST_DURATION, Helper.Helper.GetLocalizedString("toast_button_ok"));

                }

            }
            catch (Exception e)
            {
                logger.Error($"Exception: {e.Message}", PlatformInterfaces.LogsToWrite.ViewmodeLogs);
                HideIndicator();
                ShowToast(Helper.Helper.GetLocalizedString("error_time"), Constants.TOAST_DURATION, Helper.Helper.GetLocalizedString("toast_button_ok"));
            }
        }

        private async Task NavigateToEditHub()
        {
            await navigation.PopAsync();
        }
    }

    /// <summary>
    /// Matches the resource's top-level object; the property name must stay "timezones" for
    /// JsonConvert to fill it.
    /// </summary>
    public class TimeZoneListModel
    {
        public List<Timezone> timezones { get; set; }
    }

    /// <summary>
    /// value is compared with the gateway's timezone and sent with tz in the change request, and
    /// text is the label. CheckedIcon and Visibility are not read from the JSON; SetTimeList fills
    /// them.
    /// </summary>
    public class Timezone
    {
        public string text { get; set; }
        public string value { get; set; }
        public string tz { get; set; }
        public ImageSource CheckedIcon { get; set; }
        public bool Visibility { get; set; }

    }
}
