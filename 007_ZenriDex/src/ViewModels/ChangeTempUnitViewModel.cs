/*
 * Lets the user pick a gateway's temperature unit from two fixed options, "c" and "f". On
 * activation, it builds the list and marks the unit that matches the selected gateway's tempUnit.
 * While active, it rebuilds the list when that gateway's info changes. Selecting a row shows a
 * busy indicator, sends the change request through the gateway service and pops back to the
 * previous page, and a toast reports the outcome when the request finishes. TempUnitListModel is
 * the row type bound to the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ZenriDex.Helper;
using ZenriDex.Models.Gateway;
using Xamarin.Forms;
using ZenriDex.Data.Gateway;
using Newtonsoft.Json;
using System.Runtime.CompilerServices;
using Rg.Plugins.Popup.Contracts;
using ZenriDex.Models.Responses;
using ZenriDex.PlatformInterfaces;

namespace ZenriDex.ViewModels
{
    public class ChangeTempUnitViewModel : ViewModelBase
    {
        readonly INavigation navigation;
        private readonly ILogger logger;
        IGatewayService gatewayService;

        List<TempUnitListModel> listOfTemp;
        TempUnitListModel selectedItem;

        public ChangeTempUnitViewModel(INavigation navigation)
        {
            this.navigation = navigation;
            logger = DependencyService.Get<ILogManager>().GetLog();
            gatewayService = DependencyService.Get<IGatewayService>();

        }
        public override void OnViewModelActiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelActiveAsync(sender, eventArgs);
            SetTempList(((App)Application.Current).State.SelectedGateway);
            MessagingCenter.Subscribe<object, GatewayModel>(this, Helper.Constants.Messages.GATEWAY_INFO_CHANGED,
            OnGatewayInfoChanged);
        }

        /// <summary>
        /// Removes the gateway-info subscription added on activation.
        /// </summary>
        public override void OnViewModelInactiveAsync(Page sender, EventArgs eventArgs)
        {
            MessagingCenter.Unsubscribe<object, GatewayModel>(this,
            Helper.Constants.Messages.GATEWAY_INFO_CHANGED);
        }


        /// <summary>
        /// Rebuilds only when the update is for the gateway selected in app state; updates for
        /// other gateways leave the list unchanged.
        /// </summary>
        private void OnGatewayInfoChanged(object obj, GatewayModel gateway)
        {
            var tempGateway = ((App)Application.Current).State.SelectedGateway;
            if (tempGateway.gatewayId == gateway.gatewayId)
            {
                SetTempList(gateway);
            }
        }

        public List<TempUnitListModel> ListOfTemp
        {
            get { return listOfTemp; }
            set
            {
                SetProperty(ref listOfTemp, value);
            }
        }

        /// <summary>
        /// Setting the same item again does nothing. The indicator is shown before the request
        /// starts. The request task is not awaited, so the page pop queued on the UI thread can run
        /// before the response arrives; the indicator and toast are handled when the request
        /// completes.
        /// </summary>
        public TempUnitListModel SelectedItem
        {
            get { return selectedItem; }
            set
            {
                if (selectedItem != value)
                {
                    {
                        DisplayIndicator(Helper.Helper.GetLocalizedString("indicator_message"));
                        SetProperty(ref selectedItem, value);
                        TempUnitChangeService(selectedItem);
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            NavigateToEditHub();
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Sends the unit code ("c" or "f"). The indicator is hidden before the status is checked:
        /// only the status "ok" gives the success toast, and any other status or an exception gives
        /// the error toast.
        /// </summary>
        private async Task TempUnitChangeService(TempUnitListModel selectedItem)
        {
            try
            {
                ChangeTempUnitResponse temperatureResponse = await gatewayService.CallChangeTempUnitRequest(selectedItem.TempUnit);
                HideIndicator();
                if (string.Equals(temperatureResponse.status, "ok"))
                {
                    ShowToast(Helper.Helper.GetLocalizedString("temp_changed"), Constants.TOAST_DURATION, Helper.Helper.GetLocalizedString("toast_button_ok"));
                }
                else
                {
                    ShowToast(Helper.Helper.GetLocalizedString("error_temp"), Constants.TOAST_DURATION, Helper.Helper.GetLocalizedString("toast_button_ok"));
                }
            }
            catch (Exception e)
            {
                logger.Error($"Exception: {e.Message}", PlatformInterfaces.LogsToWrite.ViewmodeLogs);
                HideIndicator();
                ShowToast(Helper.Helper.GetLocalizedString("error_temp"), Constants.TOAST_DURATION, Helper.Helper.GetLocalizedString("toast_button_ok"));
            }

        }

        private async Task NavigateToEditHub()
        {
            await navigation.PopAsync();
        }

        /// <summary>
        /// Both rows get the same checked icon; Visibility alone marks the current unit. The
        /// gateway's tempUnit is lowercased before matching, so "F" selects the "f" row; a null
        /// tempUnit matches nothing and leaves both rows unmarked.
        /// </summary>
        void SetTempList(GatewayModel gateway)
        {
            var temp = new List<TempUnitListModel>();
            temp.Add(new TempUnitListModel
            {
                CheckedIcon = Helper.Helper.GetSvgImageSource("checkbox_checked.svg"),
                Visibility = false,
                TempName = Helper.Helper.GetLocalizedString("c"),
                TempUnit = "c"
            });
            temp.Add(new TempUnitListModel
            {
                CheckedIcon = Helper.Helper.GetSvgImageSource("checkbox_checked.svg"),
                Visibility = false,
                TempName = Helper.Helper.GetLocalizedString("f"),
                TempUnit = "f"
            });
            ListOfTemp = temp;
            // The mark is set after the list is assigned, on the same row object that the list
            // holds.
            var currentUnit = ListOfTemp.FirstOrDefault(i => i.TempUnit == gateway.tempUnit?.ToLower());
            if (currentUnit != null)
                currentUnit.Visibility = true;
        }
    }



    /// <summary>
    /// One unit option: TempName is the localized label shown to the user, and TempUnit is the code
    /// sent to the gateway.
    /// </summary>
    public class TempUnitListModel
    {
        public ImageSource CheckedIcon { get; set; }
        public bool Visibility { get; set; }
        public string TempName { get; set; }

        public string TempUnit { get; set; }
    }

}
