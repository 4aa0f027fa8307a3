/*
 * Edits a gateway's sunrise and sunset offsets in minutes. Each activation loads both offsets into
 * the sliders, and every slider assignment rewrites a label that shows the value rounded to a
 * 5-minute step. Save sends both rounded values for the current gateway on a background task and
 * pops the page when the reply is ok. The loading and error flags both feed CheckLockedSliders, so
 * the sliders are locked while loading and after any failed load or save.
 */
using ZenriDex.Models.Requests;
using System;
using System.Windows.Input;
using Newtonsoft.Json;
using ZenriDex.Data;
using ZenriDex.Data.Gateway;
using ZenriDex.Helper;
using ZenriDex.Models.Responses;
using ZenriDex.PlatformInterfaces;
using Xamarin.Forms;
using Logger = ZenriDex.Helper.Helper;

namespace ZenriDex.ViewModels.Gateways
{
    class EditTimeOffsetViewModel : ViewModelBaseFody
    {
        /// <summary>
        /// Used only by OnSave to pop this page after a successful save.
        /// </summary>
        INavigation _navigation;

        private bool activityIndicatorActive;
        /// <summary>
        /// Every write re-runs CheckLockedSliders, so setting this true during a load locks the
        /// sliders.
        /// </summary>
        public bool ActivityIndicatorActive
        {
            get
            {
                return activityIndicatorActive;
            }
            set
            {
                activityIndicatorActive = value;
                OnPropertyChanged("ActivityIndicatorActive");
                CheckLockedSliders();
            }
        }

        private bool slidersLocked;
        /// <summary>
        /// Set only by CheckLockedSliders.
        /// </summary>
        public bool SlidersLocked
        {
            get
            {
                return slidersLocked;
            }
            set
            {
                slidersLocked = value;
                OnPropertyChanged("SlidersLocked");
            }
        }

        private double sunsetSliderValue;
        /// <summary>
        /// Every assignment also rewrites the sunset label, so the label follows the slider.
        /// </summary>
        public double SunsetSliderValue
        {
            get
            {
                return sunsetSliderValue;
            }

            set
            {
                sunsetSliderValue = value;
                OnPropertyChanged("SunsetSliderValue");
                SliderValueChanged(SunsetSliderValue, "sunset");
            }
        }
        /// <summary>
        /// This is the value sent on save: the raw slider value rounded to the nearest multiple of
        /// 5. Math.Round rounds halves to even, so 13 gives 15, 12 gives 10, 12.5 gives 10, 17.5
        /// gives 20 and -7 gives -5.
        /// </summary>
        public int SunsetSliderValueRound
        {
            get
            {
                return (int)Math.Round(sunsetSliderValue / 5.0) * 5;
            }
        }

        private double sunriseSliderValue;
        public double SunriseSliderValue
        {
            get
            {
                return sunriseSliderValue;
            }

            set
            {
                sunriseSliderValue = value;
                OnPropertyChanged("SunriseSliderValue");
                SliderValueChanged(SunriseSliderValue, "sunrise");
            }
        }

        /// <summary>
        /// Uses the same rounding as the sunset value, applied to the sunrise slider.
        /// </summary>
        public int SunriseSliderValueRound
        {
            get
            {
                return (int)Math.Round(sunriseSliderValue / 5.0) * 5;
            }
        }

        private string sliderValueInStepsSunset;
        public string SliderValueInStepsSunset
        {
            get
            {
                return sliderValueInStepsSunset;
            }

            set
            {
                sliderValueInStepsSunset = value;
                OnPropertyChanged("SliderValueInStepsSunset");
            }

        }


        private string errorText;
        public string ErrorText
        {
            get
            {
                return errorText;
            }
            set
            {
                errorText = value;
                OnPropertyChanged("ErrorText");
            }

        }

        private bool errorWhileGetSet;
        /// <summary>
        /// Set by failed loads and saves and cleared by successful ones; every write re-runs
        /// CheckLockedSliders.
        /// </summary>
        public bool ErrorWhileGetSet
        {
            get
            {
                return errorWhileGetSet;
            }
            set
            {
                errorWhileGetSet = value;
                OnPropertyChanged("ErrorWhileGetSet");
                CheckLockedSliders();
            }
        }

        private string sliderValueInStepsSunrise;
        public string SliderValueInStepsSunrise
        {
            get
            {
                return sliderValueInStepsSunrise;
            }

            set
            {
                sliderValueInStepsSunrise = value;
                OnPropertyChanged("SliderValueInStepsSunrise");
            }

        }

        public ICommand SaveCommand
        {
            get;
            set;
        }

        /// <summary>
        /// Only wires the save command; the values are loaded later, in OnViewModelActive.
        /// </summary>
        public EditTimeOffsetViewModel(INavigation navigation)
        {
            _navigation = navigation;
            SaveCommand = new Command(OnSave);
        }

        /// <summary>
        /// This method is async void, so callers cannot await it, and every exception is caught
        /// here. A non-ok status sets the error flag and text. A null response throws on the status
        /// check and ends in the catch with the same result. The loading flag is cleared on every
        /// path.
        /// </summary>
        private async void GetInitialValues()
        {
            ActivityIndicatorActive = true;
            try
            {
                IGatewayService service = DependencyService.Get<IGatewayService>();
                SunriseSunsetResponse apiResponse = await service.GetSunriseSunsetOffestAsync();
                if (apiResponse.status != "ok")
                {
                    ErrorWhileGetSet = true;
                    ErrorText = Helper.Helper.GetLocalizedString("sunrise_sunset_error_retrieve");
                    Logger.Error("Could not receive sunset/sunrise values", LogsToWrite.ViewmodeLogs);
                }
                else
                {
                    ErrorWhileGetSet = false;
                    // The error is cleared before the sliders are filled, so a load that follows a
                    // failure unlocks them once loading ends.
                    ResponseToVisual(apiResponse);
                }
                ActivityIndicatorActive = false;
            }
            catch (Exception ex)
            {
                ErrorWhileGetSet = true;
                ErrorText = Helper.Helper.GetLocalizedString("sunrise_sunset_error_retrieve");
                DependencyService.Get<ILogManager>().GetLog().Warn($"An error occurred getting the sunset/sunrise Offset Values.{ex.ToString()}", LogsToWrite.NativeLogs);
                ActivityIndicatorActive = false;
            }
        }

        /// <summary>
        /// Sets each label and then its slider. The slider keeps the raw offset; only the label and
        /// the saved value are rounded.
        /// </summary>
        public void ResponseToVisual(SunriseSunsetResponse response)
        {
            SliderValueChanged(response.data.sun_set_offset, "sunset");
            SunsetSliderValue = response.data.sun_set_offset;

            SliderValueChanged(response.data.sun_rise_offset, "sunrise");
            SunriseSliderValue = response.data.sun_rise_offset;

        }

        /// <summary>
        /// Formats the label for the slider named by id; an id other than "sunset" or "sunrise"
        /// changes nothing. Positive steps get a leading plus: 7 gives "+5", -12 gives "-10" and 2
        /// gives "0", each followed by a space and the minutes unit.
        /// </summary>
        public void SliderValueChanged(double sliderValue, string id)
        {
            var step = Math.Round(sliderValue / 5.0) * 5;
            if (id == "sunset")
            {
                if (step > 0)
                {
                    SliderValueInStepsSunset = "+" + step + " " + Constants.TimeFormats.min;
                }
                else
                {
                    SliderValueInStepsSunset = step + " " + Constants.TimeFormats.min;
                }
            }
            else if (id == "sunrise")
            {
                if (step > 0)
                {
                    SliderValueInStepsSunrise = "+" + step + " " + Constants.TimeFormats.min;

                }
                else
                {
                    SliderValueInStepsSunrise = step + " " + Constants.TimeFormats.min;
                }

            }
        }

        /// <summary>
        /// Returns at once and sends on a thread-pool task. A null reply, a non-ok status or an
        /// exception each set the error flag and the send error text, and the flag locks the
        /// sliders. Only an ok reply clears the flag and leaves the page.
        /// </summary>
        public void OnSave()
        {
            _ = System.Threading.Tasks.Task.Run(async () =>
            {
                try
                {
                    BackendServicesFactory _BackEndFactory = DependencyService.Get<BackendServicesFactory>();

                    // Sunrise is passed before sunset, both rounded, with the gateway ID read from
                    // app state at send time.
                    ErrorResponse response = await _BackEndFactory.BackendHandler.SendAsync<SunriseSunsetRequest, ErrorResponse>(new SunriseSunsetRequest("gateway", "set_sun_offsets", SunriseSliderValueRound, SunsetSliderValueRound, ((App)Application.Current).State.CurrentGatewayId), default);
                    if (response != null)
                    {
                        if (response.status == "ok")
                        {
                            ErrorWhileGetSet = false;
                            // Navigation is moved to the main thread because this code runs on the
                            // background task.
                            Device.BeginInvokeOnMainThread(async () =>
                            {
                                await _navigation.PopAsync();
                            });
                        }
                        else
                        {
                            ErrorWhileGetSet = true;
                            ErrorText = Helper.Helper.GetLocalizedString("sunrise_sunset_error_send");
                            Logger.Error("Could not send sunset/sunrise values", LogsToWrite.ViewmodeLogs);
                        }
                    }
                    else
                    {
                        ErrorWhileGetSet = true;
                        ErrorText = Helper.Helper.GetLocalizedString("sunrise_sunset_error_send");
                        Logger.Error("Could not send sunset/sunrise values", LogsToWrite.ViewmodeLogs);
                    }
                }
                catch (Exception ex)
                {
                    ErrorWhileGetSet = true;
                    ErrorText = Helper.Helper.GetLocalizedString("sunrise_sunset_error_send");
                    DependencyService.Get<ILogManager>().GetLog().Warn($"An error occurred sending the sunset/sunrise Offset Values.{ex.ToString()}", LogsToWrite.NativeLogs);
                }
            });

        }

        /// <summary>
        /// Reloads the offsets on every activation, replacing any unsaved slider positions.
        /// </summary>
        public override void OnViewModelActive(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelActive(sender, eventArgs);
            GetInitialValues();
        }

        /// <summary>
        /// The sliders are locked while loading or whenever the error flag is set, and unlocked
        /// only when both are false. A failed save therefore keeps them locked until a later load
        /// succeeds.
        /// </summary>
        public void CheckLockedSliders()
        {
            if (ActivityIndicatorActive)
            {
                SlidersLocked = true;
            }
            else
            {
                if (ErrorWhileGetSet)
                {
                    SlidersLocked = true;
                }
                else
                {
                    SlidersLocked = false;
                }
            }
        }
    }


}
