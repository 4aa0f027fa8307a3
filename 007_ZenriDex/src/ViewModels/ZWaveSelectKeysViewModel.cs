/*
 * Lets the user choose which security keys a device being added to the hub is granted, then sends
 * that choice through the device service. The constructor takes the incoming broadcast, shows its
 * confirmation code when the broadcast asks for one, and turns each key code it carries into a
 * switch that starts on. Each switch setter then adds its code to, or removes it from, one shared
 * key list. OK sends that list and closes every popup on success or on an error status, while
 * Cancel only closes the popups.
 */
namespace ZenriDex.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Input;
    using ZenriDex.Data.Device;
    using ZenriDex.Helper;
    using Helper = ZenriDex.Helper;
    using ZenriDex.Models.Responses;
    using ZenriDex.PlatformInterfaces;
    using Rg.Plugins.Popup.Extensions;
    using Xamarin.Forms;

    public class ZWaveSelectKeysViewModel : ViewModelBase
    {
        /// <summary>
        /// Broadcast this screen was opened for; it supplies the key list, the confirmation flag
        /// and the confirmation code.
        /// </summary>
        private ZWaveRKBroadcast zWaveRKBroadcast;
        private IDeviceService deviceService;
        private ILogger logger;
        /// <summary>
        /// Same list object as the broadcast's keys, so toggling a switch also changes the
        /// broadcast's list, and OK sends it as it stands.
        /// </summary>
        private List<string> keys;

        /// <summary>
        /// Codes sent for each security class; the constructor's switch matches these same
        /// literals.
        /// </summary>
        private const string S2_2Key = "1";
        private const string S2_1Key = "2";
        private const string S2_0Key = "3";
        private const string S0Key = "4";

        private bool switchS22Toggled = false;
        public bool SwitchS22Toggled
        {
            get
            {
                return this.switchS22Toggled;
            }
            set
            {
                // The property is raised before the list changes, so a handler that reads the list
                // during the change event still sees the old contents.
                SetProperty(ref this.switchS22Toggled, value);

                // The Contains checks keep each code in the list at most once and make a second on
                // or off do nothing.
                if (value == true)
                {
                    if (!keys.Contains(S2_2Key))
                    {
                        keys.Add(S2_2Key);
                    }
                }
                else
                {
                    if (keys.Contains(S2_2Key))
                    {
                        keys.Remove(S2_2Key);
                    }
                }
            }
        }

        private bool switchS21Toggled = false;
        public bool SwitchS21Toggled
        {
            get
            {
                return this.switchS21Toggled;
            }
            set
            {
                SetProperty(ref this.switchS21Toggled, value);

                if (value == true)
                {
                    if (!keys.Contains(S2_1Key))
                    {
                        keys.Add(S2_1Key);
                    }
                }
                else
                {
                    if (keys.Contains(S2_1Key))
                    {
                        keys.Remove(S2_1Key);
                    }
                }
            }
        }

        private bool switchS20Toggled = false;
        public bool SwitchS20Toggled
        {
            get
            {
                return this.switchS20Toggled;
            }
            set
            {
                SetProperty(ref this.switchS20Toggled, value);

                if (value == true)
                {
                    if (!keys.Contains(S2_0Key))
                    {
                        keys.Add(S2_0Key);
                    }
                }
                else
                {
                    if (keys.Contains(S2_0Key))
                    {
                        keys.Remove(S2_0Key);
                    }
                }
            }
        }

        private bool switchS0Toggled = false;
        public bool SwitchS0Toggled
        {
            get
            {
                return this.switchS0Toggled;
            }
            set
            {
                SetProperty(ref this.switchS0Toggled, value);

                if (value == true)
                {
                    if (!keys.Contains(S0Key))
                    {
                        keys.Add(S0Key);
                    }
                }
                else
                {
                    if (keys.Contains(S0Key))
                    {
                        keys.Remove(S0Key);
                    }
                }
            }
        }

        private string csaMessage;
        public string CSAMessage
        {
            get
            {
                return this.csaMessage;
            }
            set
            {
                SetProperty(ref this.csaMessage, value);
            }
        }

        private string dskKey;
        public string DSKKey
        {
            get
            {
                return this.dskKey;
            }
            set
            {
                SetProperty(ref this.dskKey, value);
            }
        }

        private bool csaMessageVisible;
        public bool CSAMessageVisible
        {
            get
            {
                return this.csaMessageVisible;
            }
            set
            {
                SetProperty(ref this.csaMessageVisible, value);
            }
        }

        private ICommand okLabelClickedCommand;
        private ICommand cancelLabelClickedCommand;

        public ICommand OkLabelClickedCommand
        {
            get
            {
                return okLabelClickedCommand;
            }
        }

        public ICommand CancelLabelClickedCommand
        {
            get
            {
                return cancelLabelClickedCommand;
            }
        }

        public ZWaveSelectKeysViewModel(ZWaveRKBroadcast zWaveRKBroadcast)
        {
            this.zWaveRKBroadcast = zWaveRKBroadcast;
            okLabelClickedCommand = new Command(OnOkLabelClicked);
            cancelLabelClickedCommand = new Command(OnCancelLabelClicked);
            deviceService = DependencyService.Get<IDeviceService>();
            logger = DependencyService.Get<ILogManager>().GetLog();
            keys = zWaveRKBroadcast.keys;

            // The confirmation message and code are shown only when the broadcast sets its flag;
            // otherwise the message is cleared and DSKKey keeps its default.
            if (zWaveRKBroadcast.csa)
            {
                CSAMessageVisible = true;
                CSAMessage = Helper.Helper.GetLocalizedString("zwave_csa_message");
                DSKKey = zWaveRKBroadcast.dsk;
            } else
            {
                CSAMessageVisible = false;
                CSAMessage = string.Empty;
            }

            // A null key list throws here, and codes other than "1" to "4" are skipped. Setting a
            // switch on while looping is allowed only because its code is already in the list, so
            // the setter never adds to the list being looped over.
            foreach (var key in keys)
            {
                switch (key)
                {
                    case S2_2Key:
                        this.SwitchS22Toggled = true;
                        break;
                    case S2_1Key:
                        this.SwitchS21Toggled = true;
                        break;
                    case S2_0Key:
                        this.SwitchS20Toggled = true;
                        break;
                    case S0Key:
                        this.SwitchS0Toggled = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Closes all popups on the main thread without sending anything; the shared key list keeps
        /// any switch changes made so far.
        /// </summary>
        private void OnCancelLabelClicked(object obj)
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                await Application.Current.MainPage.Navigation.PopAllPopupAsync();
            });
        }

        /// <summary>
        /// Async void, so nothing outside waits for it; every failure has to be caught here.
        /// </summary>
        private async void OnOkLabelClicked(object obj)
        {
            try
            {
                DisplayIndicator(Helper.Helper.GetLocalizedString("indicator_message"));
                // Sends the codes that are currently on; for example, S2_2 and S0 on gives
                // ["1","4"], in the order the switches were turned on.
                var zWaveRepKResponse = await deviceService.SendZwaveRepKRequest(keys);
                HideIndicator();
                // A null status would throw here and take the catch path, which shows the error
                // toast.
                if (zWaveRepKResponse.status.Equals("error"))
                {
                    // Both outcomes close all popups; an error status only adds the toast first.
                    Helper.Helper.ShowToast(Helper.Helper.GetLocalizedString("zwave_repk_error_message"), 3, Helper.Helper.GetLocalizedString("toast_button_ok"));
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await Application.Current.MainPage.Navigation.PopAllPopupAsync();
                    });
                }
                else
                {
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await Application.Current.MainPage.Navigation.PopAllPopupAsync();
                    });
                }
            } catch (Exception exception)
            {
                logger.Error("Exception: " + exception.Message, LogsToWrite.ViewmodeLogs, "OnOkLabelClicked");
                // The indicator is hidden here as well, because the failure may happen before the
                // HideIndicator call in the try block runs.
                HideIndicator();
                Helper.Helper.ShowToast(Helper.Helper.GetLocalizedString("zwave_repk_error_message"), 3, Helper.Helper.GetLocalizedString("toast_button_ok"));
            }
            
        }
    }
}
