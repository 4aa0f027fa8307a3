/*
 * Lets the user choose which security keys a newly added wireless device gets and sends that
 * choice to the device service. The constructor takes the requested key numbers from the
 * broadcast, turns on and enables one switch per requested key, and shows a notice with the DSK
 * value when the broadcast's csa flag is set. Each switch setter adds or removes its key number in
 * the shared keys list, so OK sends exactly the keys still switched on. Cancel reports null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZenriDex.Analytics;
using ZenriDex.Data.Device;
using ZenriDex.Helper;
using ZenriDex.Models.Responses;
using ZenriDex.PlatformInterfaces;
using Xamarin.Forms;

namespace ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.ViewModels
{
    public class ZWaveSelectKeysPresenterViewModel : BottomSheetControlViewModel
    {
        #region Private Properties
        ZWaveRKBroadcast _zWaveRKBroadcast;
        IDeviceService deviceService;
        ILogger logger;
        /// <summary>
        /// Key numbers as strings: "1" for S22, "2" for S21, "3" for S20, "4" for S0; the switch
        /// setters and the constructor both depend on this mapping.
        /// </summary>
        List<string> keys;
        bool switchS22Toggled;
        bool switchS22Enabled;
        bool switchS21Toggled;
        bool switchS21Enabled;
        bool switchS20Toggled;
        bool switchS20Enabled;
        bool switchS0Toggled;
        bool switchS0Enabled;
        string csaMessage;
        string dskKey;
        bool csaMessageVisible;
        #endregion


        #region Public Properties

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="T:ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.ViewModels.ZWaveSelectKeysPresenterViewModel"/> switch s22 toggled.
        /// </summary>
        public bool SwitchS22Toggled
        {
            get => switchS22Toggled;
            set
            {
                SetProperty(ref switchS22Toggled, value);
                if (value)
                {
                    // The Contains check keeps each number at most once, which matters because the
                    // constructor turns on switches for keys that are already in the list.
                    if (!keys.Contains("1"))
                    {
                        keys.Add("1");
                    }
                }
                else
                {
                    // Switching off removes the key, so it is left out of the request sent on OK.
                    if (keys.Contains("1"))
                    {
                        keys.Remove("1");
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="T:ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.ViewModels.ZWaveSelectKeysPresenterViewModel"/> switch s22 enabled.
        /// </summary>
        public bool SwitchS22Enabled
        {
            get => switchS22Enabled;
            // Only the constructor sets this to true, so switches for keys the broadcast did not
            // request stay disabled and off.
            set => SetProperty(ref switchS22Enabled, value);
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="T:ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.ViewModels.ZWaveSelectKeysPresenterViewModel"/> switch s21 toggled.
        /// </summary>
        public bool SwitchS21Toggled
        {
            get => switchS21Toggled;
            set
            {
                SetProperty(ref switchS21Toggled, value);
                if (value)
                {
                    if (!keys.Contains("2"))
                    {
                        keys.Add("2");
                    }
                }
                else
                {
                    if (keys.Contains("2"))
                    {
                        keys.Remove("2");
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="T:ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.ViewModels.ZWaveSelectKeysPresenterViewModel"/> switch s21 enabled.
        /// </summary>
        public bool SwitchS21Enabled
        {
            get => switchS21Enabled;
            set => SetProperty(ref switchS21Enabled, value);
        }


        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="T:ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.ViewModels.ZWaveSelectKeysPresenterViewModel"/> switch s20 toggled.
        /// </summary>
        public bool SwitchS20Toggled
        {
            get => switchS20Toggled;
            set
            {
                SetProperty(ref switchS20Toggled, value);
                if (value)
                {
                    if (!keys.Contains("3"))
                    {
                        keys.Add("3");
                    }

                }
                else
                {
                    if (keys.Contains("3"))
                    {
                        keys.Remove("3");
                    }

                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="T:ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.ViewModels.ZWaveSelectKeysPresenterViewModel"/> switch s20 enabled.
        /// </summary>
        public bool SwitchS20Enabled
        {
            get => switchS20Enabled;
            set => SetProperty(ref switchS20Enabled, value);
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="T:ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.ViewModels.ZWaveSelectKeysPresenterViewModel"/> switch s0 toggled.
        /// </summary>
        public bool SwitchS0Toggled
        {
            get => switchS0Toggled;
            set
            {
                SetProperty(ref switchS0Toggled, value);
                if (value)
                {
                    if (!keys.Contains("4"))
                    {
                        keys.Add("4");
                    }

                }
                else
                {
                    if (keys.Contains("4"))
                    {
                        keys.Remove("4");
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="T:ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.ViewModels.ZWaveSelectKeysPresenterViewModel"/> switch s0 enabled.
        /// </summary>
        public bool SwitchS0Enabled
        {
            get => switchS0Enabled;
            set => SetProperty(ref switchS0Enabled, value);
        }

        /// <summary>
        /// Gets or sets the CSA message.
        /// </summary>
        /// <value>The value.</value>
        public string CSAMessage
        {
            get => csaMessage;
            set => SetProperty(ref csaMessage, value);
        }

        /// <summary>
        /// Gets or sets the DSK key.
        /// </summary>
        /// <value>The value.</value>
        public string DSKKey
        {
            get => dskKey;
            set => SetProperty(ref dskKey, value);
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="T:ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.ViewModels.ZWaveSelectKeysPresenterViewModel"/> csa message visible.
        /// </summary>
        public bool CSAMessageVisible
        {
            get => csaMessageVisible;
            set => SetProperty(ref csaMessageVisible, value);
        }
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="T:ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.ViewModels.ZWaveSelectKeysPresenterViewModel"/> class.
        /// </summary>
        /// <param name="title">Title.</param>
        /// <param name="doneTitle">Done Title.</param>
        public ZWaveSelectKeysPresenterViewModel(string title, ZWaveRKBroadcast zWaveRKBroadcast, string doneTitle) : base(title, true, true, doneButtonTitle: doneTitle)
        {
            _zWaveRKBroadcast = zWaveRKBroadcast;
            DoneCommand = new Command(OnOkTapped);
            CancelCommand = new Command(OnCancelTapped);
            deviceService = DependencyService.Get<IDeviceService>();
            logger = DependencyService.Get<ILogManager>().GetLog();
            // keys must be set before the loop below, because the Toggled setters read and change
            // it.
            keys = zWaveRKBroadcast.keys;
            // When csa is set the DSK from the broadcast is shown with the localized notice;
            // otherwise the notice is hidden and DSKKey stays unset.
            if (zWaveRKBroadcast.csa)
            {
                CSAMessageVisible = true;
                CSAMessage = Helper.Helper.GetLocalizedString("zwave_csa_message");
                DSKKey = zWaveRKBroadcast.dsk;
            }
            else
            {
                CSAMessageVisible = false;
                CSAMessage = string.Empty;
            }
            foreach (var key in keys)
            {
                // An unknown key string turns on no switch but stays in keys and is still sent on
                // OK.
                switch (key)
                {
                    case "1":
                        SwitchS22Toggled = true;
                        SwitchS22Enabled = true;
                        break;
                    case "2":
                        SwitchS21Toggled = true;
                        SwitchS21Enabled = true;
                        break;
                    case "3":
                        SwitchS20Toggled = true;
                        SwitchS20Enabled = true;
                        break;
                    case "4":
                        SwitchS0Toggled = true;
                        SwitchS0Enabled = true;
                        break;
                }
            }
        }

        #region Private methods
        /// <summary>
        /// Raises the ok tapped event.
        /// </summary>
        /// <param name="obj">Object.</param>
        async void OnOkTapped(object obj)
        {
            try
            {
                // The busy indicator is hidden on both the success path and the exception path.
                DisplayIndicator(Helper.Helper.GetLocalizedString("indicator_message"));
                var response = await deviceService.SendZwaveRepKRequest(keys);
                HideIndicator();
                // An error status shows a toast and is tracked in analytics, but the response is
                // still passed to SelectedAction; a null response passes straight through as well.
                if (response != null && string.Equals(response.status, "error"))
                {
                    DependencyService.Get<IAnalytics>().TrackError(Helper.Helper.GetLocalizedString("zwave_repk_error_message"));
                    Helper.Helper.ShowToast(Helper.Helper.GetLocalizedString("zwave_repk_error_message"), 3, Helper.Helper.GetLocalizedString("toast_button_ok"));
                }
                SelectedAction?.Invoke(response);
            }
            catch (Exception ex)
            {
                // On an exception the error is logged, tracked and shown, and SelectedAction is
                // not called.
                logger.Error("Exception: " + ex.Message, LogsToWrite.ViewmodeLogs);
                HideIndicator();
                DependencyService.Get<IAnalytics>().TrackError(Helper.Helper.GetLocalizedString("zwave_repk_error_message"));
                Helper.Helper.ShowToast(Helper.Helper.GetLocalizedString("zwave_repk_error_message"), 3, Helper.Helper.GetLocalizedString("toast_button_ok"));
            }

        }

        /// <summary>
        /// Raises the cancel tapped event.
        /// </summary>
        /// <param name="obj">Object.</param>
        void OnCancelTapped(object obj)
        {
            // Cancel reports null, the same value a caller gets when the service returns no
            // response.
            SelectedAction?.Invoke(null);
        }
        #endregion

        #endregion

    }
}
