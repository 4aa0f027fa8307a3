using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Newtonsoft.Json.Linq;
using Xamarin.Forms;
using ZenriDex.Data.Device;
using ZenriDex.Helper;
using ZenriDex.Models.Responses;
using ZenriDex.PlatformInterfaces;
using ZenriDex.Views.Devices.Tuya.IR;

namespace ZenriDex.ViewModels.Devices.Tuya.IR
{
    /// <summary>
    /// ViewModel for the IR remote.
    /// </summary>
    public class InstructionsPageViewModel : ViewModelBaseFody
    {
        #region Fields

        private bool isFlowRunning;
        private bool visited;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="InstructionsPageViewModel"/> class.
        /// </summary>
        /// <param name="navigation">The navigation to use.</param>
        /// <param name="deviceService">The <see cref="IDeviceService"/> to communicate with the devices.</param>
        /// <param name="deviceId">The id of the device that the command will be sent to.</param>
        /// <param name="endpointId">The id of the endpoint that the command will be sent to.</param>
        /// <param name="categoryId">The id of the category.</param>
        public InstructionsPageViewModel(INavigation navigation, IDeviceService deviceService, string deviceId, string endpointId, string categoryId)
        {
            Navigation = navigation;
            DeviceService = deviceService;
            DeviceId = deviceId;
            EndpointId = endpointId;
            CategoryId = categoryId;
            RequestCodeCommand = new Command(() => IsFlowRunning = true);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the device service.
        /// </summary>
        public IDeviceService DeviceService { get; }

        /// <summary>
        /// Gets the id of the endpoint.
        /// </summary>
        public string EndpointId { get; }

        /// <summary>
        /// Gets a value indicating whether the flow is not running running.
        /// </summary>
        public bool IsFlowNotRunning => !IsFlowRunning;

        /// <summary>
        /// Gets the start button.
        /// </summary>
        public ICommand RequestCodeCommand { get; }

        /// <summary>
        /// Gets a value indicating whether the flow is running or not.
        /// </summary>
        public bool IsFlowRunning
        {
            get => isFlowRunning;
            set
            {
                if (isFlowRunning == value)
                {
                    return;
                }

                isFlowRunning = value;
                OnPropertyChanged(nameof(IsFlowNotRunning));
                OnPropertyChanged(nameof(IsFlowRunning));
            }
        }

        /// <summary>
        /// Gets the id of the category.
        /// </summary>
        protected string CategoryId { get; }

        /// <summary>
        /// Gets the id of the device.
        /// </summary>
        protected string DeviceId { get; }

        /// <summary>
        /// Gets the navigation.
        /// </summary>
        protected INavigation Navigation { get; }

        protected bool UseDemoData => false;

        protected bool Visited
        {
            get => visited;
            set
            {
                if (visited == value)
                {
                    return;
                }

                visited = value;
                OnPropertyChanged(nameof(Visited));
            }
        }

        #endregion

        #region Event handling

        /// <inheritdoc />
        public override void OnViewModelActive(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelActive(sender, eventArgs);

            if (Visited)
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    _ = Navigation.PopAsync();
                });
                return;
            }

            Visited = true;

            if (UseDemoData)
            {
                return;
            }

            MessagingCenter.Subscribe<object, Tuple<DeviceReportDatum, string, string>>(this, Constants.Messages.DEVICE_CHANGED, OnDeviceChanged);

            _ = Task.Run(async () =>
              {
                  try
                  {
                      var response = await DeviceService.SendActionCommand(DeviceId, EndpointId, "F200", "00", "true");

                      if (response.status != "ok")
                      {
                          throw new InvalidOperationException("Couldn't enable learn mode");
                      }
                  }
                  catch (Exception)
                  {
                      Device.BeginInvokeOnMainThread(() =>
                      {
                          ShowAlert(Helper.Helper.GetLocalizedString("ir_error_enable_learn_mode_title"), Helper.Helper.GetLocalizedString("ir_error_enable_learn_mode_description"), Helper.Helper.GetLocalizedString("ok"));
                          _ = Navigation.PopAsync();
                      });
                  }
              });
        }

        /// <inheritdoc />
        public override void OnViewModelInactive(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelInactive(sender, eventArgs);

            if (UseDemoData)
            {
                return;
            }

            MessagingCenter.Unsubscribe<object, Tuple<DeviceReportDatum, string, string>>(this, Constants.Messages.DEVICE_CHANGED);
            _ = Task.Run(async () =>
              {
                  _ = await DeviceService.SendActionCommand(DeviceId, EndpointId, "F200", "00", "false");
              });
        }

        /// <summary>
        /// While the flow runs, the hub reports the brands the learned key matched (F200 attribute 0002:
        /// [{brand_id, brand_name, ris}], one row per brand and remote index); the first brand's remote indexes are then
        /// tried one after another on the remote control page.
        /// </summary>
        private void OnDeviceChanged(object sender, Tuple<DeviceReportDatum, string, string> change)
        {
            var incap = Helper.Helper.TryGetIncap(change?.Item1, DeviceId, EndpointId, "F200");
            var matches = Helper.Helper.TryGetAttribute<JArray>(incap, "0002");
            if (!IsFlowRunning || matches == null)
            {
                return;
            }

            var brands = matches.SelectMany(brand => brand["ris"].Select(remoteIndex => new BrandViewModel
            {
                BrandId = (string)brand["brand_id"],
                BrandName = (string)brand["brand_name"],
                RemoteIndex = (string)remoteIndex
            })).ToList();
            if (brands.Count == 0)
            {
                return;
            }

            var first = brands[0];
            List<string> remoteIndexes = brands.Where(b => b.BrandId == first.BrandId).Select(b => b.RemoteIndex).ToList();
            IsFlowRunning = false;
            Device.BeginInvokeOnMainThread(() =>
            {
                _ = Navigation.PushAsync(new IRRemoteControlBasePage(DeviceId, EndpointId, CategoryId, first.BrandId, first.BrandName, remoteIndexes));
            });
        }

        #endregion
    }
}
