using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using ZenriDex.Data.Gateway;
using ZenriDex.Helper;
using ZenriDex.Models;
using ZenriDex.Models.Gateway;
using ZenriDex.PlatformInterfaces;
using Xamarin.Forms;

namespace ZenriDex.ViewModels
{
    public class ModeChangeViewModel: ViewModelBase
    {
        /// <summary>
        /// ModeList is The List of Gateway Mode to the listview. 
        /// </summary>
        ObservableCollection<ModePageModel> modeList;

        /// <summary>
        /// Mode is selected Gateway Mode.
        /// </summary>
        string mode;

        /// <summary>
        /// The logger.
        /// </summary>
        ILogger logger;

        /// <summary>
        /// The navigation
        /// </summary>
        readonly INavigation navigation;

        /// <summary>
        /// The selected gateway.
        /// </summary>
        GatewayModel selectedGateway;

        /// <summary>
        /// The gateway service.
        /// </summary>
        IGatewayService gatewayService;
        /// <summary>
        /// ListOfMode is The List of Gateway Mode to the listview.
        /// </summary>
        ObservableCollection<ModePageModel> listOfMode;
        public ModeChangeViewModel(INavigation navigation)
        {
            this.navigation = navigation;
            modeList = new ObservableCollection<ModePageModel>();
            logger = DependencyService.Get<ILogManager>().GetLog();
            gatewayService = DependencyService.Get<IGatewayService>();
        }

        /// <summary>
        /// This method is activated while ModeChangePage is active.
        /// To Subscribe the message change the mode in edit mode page.
        /// </summary>
        /// <param name="sender">The page, a ContentPage.</param>
        /// <param name="eventArgs">The page will sent Emptyeventarg.</param>
        public override void OnViewModelActiveAsync(Page sender, EventArgs eventArgs)
        {
            selectedGateway = ((App)Application.Current).State.SelectedGateway;
            SetModeList();
            MessagingCenter.Subscribe<object,GatewayModel>(this, Constants.Messages.GATEWAY_INFO_CHANGED, OnGatewayInfoChanged);
            base.OnViewModelActiveAsync(sender, eventArgs);
        }

        /// <summary>
        /// This method is deactivated while ModeChange page is inactive.
        /// To unsubscribe message which and mode edit.
        /// </summary>
        /// <param name="sender">The page, a ContentPage.</param>
        /// <param name="eventArgs">The page will sent Emptyeventarg.</param>
        public override void OnViewModelInactiveAsync(Page sender, EventArgs eventArgs)
        {
            MessagingCenter.Unsubscribe<object,GatewayModel>(this, Constants.Messages.GATEWAY_INFO_CHANGED);
            base.OnViewModelInactiveAsync(sender, eventArgs);
        }

        /// <summary>
        /// Called when gateway info changed is available.
        /// </summary>
        /// <param name="arg1">An object.</param>
        /// <param name="gatewayInfoResponse">Gateway information response model.</param>
        void OnGatewayInfoChanged(object arg1, GatewayModel gatewayInfoResponse)
        {
            if (string.Equals(selectedGateway.gatewayId, gatewayInfoResponse.gatewayId))
            {
                ListOfMode.Clear();
                SetModeList();
            }
        }

        /// <summary>
        /// Sets the mode list.
        /// </summary>
        void SetModeList()
        {
            mode = selectedGateway.mode;
            modeList.Clear();

            modeList.Add(new ModePageModel
            {
                modeName = Helper.Helper.GetLocalizedString("mode_off"),
                modeIconinactive = Helper.Helper.GetSvgImageSource("mode_off_inactive.svg"),
                modeIconactive = Helper.Helper.GetSvgImageSource("mode_off_active.svg"),
                isModeIconactive = false,
                modeDesc = Helper.Helper.GetLocalizedString("mode_off_desc"),
                mode = "off"
            });
            modeList.Add(new ModePageModel
            {
                modeName = Helper.Helper.GetLocalizedString("mode_active"),
                modeIconinactive = Helper.Helper.GetSvgImageSource("mode_home_inactive.svg"),
                modeIconactive = Helper.Helper.GetSvgImageSource("mode_home_active.svg"),
                isModeIconactive = false,
                modeDesc = Helper.Helper.GetLocalizedString("mode_active_desc"),
                mode = "home"
            });
            modeList.Add(new ModePageModel
            {
                modeName = Helper.Helper.GetLocalizedString("mode_night"),
                modeIconinactive = Helper.Helper.GetSvgImageSource("mode_night_inactive.svg"),
                modeIconactive = Helper.Helper.GetSvgImageSource("mode_night_active.svg"),
                isModeIconactive = false,
                modeDesc = Helper.Helper.GetLocalizedString("mode_night_desc"),
                mode = "night"
            });
            modeList.Add(new ModePageModel
            {
                modeName = Helper.Helper.GetLocalizedString("mode_armed"),
                modeIconinactive = Helper.Helper.GetSvgImageSource("mode_away_inactive.svg"),
                modeIconactive = Helper.Helper.GetSvgImageSource("mode_away_active.svg"),
                isModeIconactive = false,
                modeDesc = Helper.Helper.GetLocalizedString("mode_armed_desc"),
                mode = "away"
            });

            ListOfMode = modeList;

            if (mode != null) 
            {
                var modeItem = ListOfMode.FirstOrDefault(i => i.mode == mode);
                var index = ListOfMode.IndexOf(modeItem);
                ListOfMode[index].Selected = true;
                switch (index)
                {
                    case 0:
                        ListOfMode[index].isModeIconactive = true;
                        break;

                    case 1:
                        ListOfMode[index].isModeIconactive = true;
                        break;

                    case 2:
                        ListOfMode[index].isModeIconactive = true;
                        break;

                    case 3:
                        ListOfMode[index].isModeIconactive = true;
                        break;
                }
            }
        }

        public ObservableCollection<ModePageModel> ListOfMode
        {
            get { return listOfMode; }
            set { SetProperty(ref listOfMode, value,"ListOfMode"); }
        }

        ModePageModel selectedItem;

        public ModePageModel SelectedItem
        {
            get
            {
                return selectedItem;
            }
            set
            {
                if(value!=null)
                {
                    SetProperty(ref selectedItem, value,"SelectedItem");
                    if (!selectedItem.mode.Equals(mode))
                    {
                        DisplayIndicator(Helper.Helper.GetLocalizedString("indicator_message"));
                        Task.Run(() =>
                        {
                            return ChangeGatewayMode(selectedItem);
                        });
                    }
                }  
            }
        }

        /// <summary>
        /// To Call the Change Mode Request Task and then Navigating to Quick View Page. 
        /// </summary>
        /// <returns>The gateway mode.</returns>
        /// <param name="selectedMode">selected Mode.</param>
        async Task ChangeGatewayMode(ModePageModel selectedMode)
        {
            await CallChangeModeRequest(selectedMode);
            Device.BeginInvokeOnMainThread(async () =>
            {
                HideIndicator();
                await NavigateToQuickViewPage();
            });
        }
      
        /// <summary>
        /// To Call the Change Mode Request for Selected gateway.
        /// </summary>
        /// <returns>The change mode request.</returns>
        /// <param name="selectedMode">selected Mode.</param>
        async Task CallChangeModeRequest(ModePageModel selectedMode)
        {
            await Task.Run(async () => 
            {
                try
                {
                    await gatewayService.ChangeMode(selectedGateway.gatewayId, selectedMode.mode);
                    HideIndicator();
                    ShowToast(Helper.Helper.GetLocalizedString("updated_mode"), Constants.TOAST_DURATION, Helper.Helper.GetLocalizedString("toast_button_ok"));
                }
                catch (Exception ex)
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        logger.Error($"Exception: {ex}", LogsToWrite.ViewmodeLogs, nameof(CallChangeModeRequest));
                        HideIndicator();
                        ShowToast(Helper.Helper.GetLocalizedString("error_update_mode"), Constants.TOAST_DURATION, Helper.Helper.GetLocalizedString("toast_button_ok"));
                    });
                }
            });  
        }

        /// <summary>
        /// To Navigate the Quick View page from Change Mode Page.
        /// </summary>
        /// <returns>Navigatig to Quick View Page When Gateway Mode Changed is Successsfuly.</returns>
        async Task NavigateToQuickViewPage()
        {
            await navigation.PopAsync();
        }
    }
}
