/*
 * Lets the user edit geofence settings: the constructor copies a GeoFenceSettings object into
 * bindable properties, slider setters keep their text markers in step, and commands react to user
 * input. The distance and accuracy commands push their values straight into static CrossGeofence
 * objects. Radius, accuracy, minimum distance and dwell time are written into GeoFenceSettings
 * only when CloseCommand runs. Closing then stores that same settings object on the app state and
 * pops the page.
 */
using System;
using System.Collections.Generic;
using ZenriDex.Controls.BottomSheetControl;
using ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.Views;
using ZenriDex.Data.Configuration;
using ZenriDex.Helper;
using ZenriDex.ViewModels.Settings.Model;
using ZenriDex.Views.Settings;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Maps;

namespace ZenriDex.ViewModels.Settings
{
    public class GeoFenceSettingsPageViewModel : ViewModelBase
    {
        INavigation Navigation;
        /// <summary>
        /// Shared with the caller: OnClosedCommandClicked writes into this same instance rather
        /// than a copy, then hands it to the app state.
        /// </summary>
        public GeoFenceSettings GeoFenceSettings;

        /// <summary>
        /// Fixed label text; the selected radius itself is shown through RangeEndMarker.
        /// </summary>
        string _rangeStartMarker = "Radius";
        public string RangeStartMarker
        {
            get => _rangeStartMarker;
            set => SetProperty(ref _rangeStartMarker, value);
        }

        string _rangeEndMarker;
        public string RangeEndMarker
        {
            get => _rangeEndMarker;
            set => SetProperty(ref _rangeEndMarker, value);
        }

        /// <summary>
        /// Defaults to 1000, with a minimum of 0. The values are meters, because
        /// SliderSelectedValue feeds them to Distance's meter constructor.
        /// </summary>
        double _rangeMaximum = 1000;
        public double RangeMaximum
        {
            get => _rangeMaximum;
            set => SetProperty(ref _rangeMaximum, value);
        }

        double _rangeMinimum;
        public double RangeMinimum
        {
            get => _rangeMinimum;
            set => SetProperty(ref _rangeMinimum, value);
        }

        double _sliderSelectedValue;
        /// <summary>
        /// Setting this updates three things in order: the backing field, RangeEndMarker rounded to
        /// whole meters, and GeoFenceRadius. Math.Round uses banker's rounding, so 250.6 shows "251
        /// m" but 250.5 shows "250 m".
        /// </summary>
        public double SliderSelectedValue
        {
            get => _sliderSelectedValue;
            set
            {
                SetProperty(ref _sliderSelectedValue, value);
                // Set the range end marker to the nearest 1 unit value
                RangeEndMarker = Math.Round(_sliderSelectedValue, 0).ToString() + " m";

                // Save the selected value
                GeoFenceRadius = new Distance(_sliderSelectedValue);
            }
        }

        Position _position;
        public Position Position
        {
            get => _position;
            set => SetProperty(ref _position, value);
        }

        Distance _geoFenceRadius;

        public Distance GeoFenceRadius
        {
            get => _geoFenceRadius;
            set => SetProperty(ref _geoFenceRadius, value);
        }

        /// <summary>
        /// Changes only through the constructor or the accuracy picker. Its integer value also
        /// serves as the picker's list index.
        /// </summary>
        public Plugin.Geofence.GeofencePriority GeoFenceAccuracy { get; private set; }

        TimeSpan _stayedInThresholdDuration;
        public TimeSpan StayedInThresholdDuration
        {
            get => _stayedInThresholdDuration;
            private set => SetProperty(ref _stayedInThresholdDuration, value);
        }

       

        public Command SliderValueChangedCommand { get; }
        public Command OnSetAccuracyCommand { get; }
        public Command OnSettingsCommand { get; }

        string _distanceChangeEndMarker;
        public string DistanceChangeEndMarker
        {
            get => _distanceChangeEndMarker;
            set => SetProperty(ref _distanceChangeEndMarker, value);
        }

        double _distanceSliderSelectedValue;
        /// <summary>
        /// Unlike the radius slider, this setter changes no geofence value;
        /// OnDistanceSliderValueChanged and OnClosedCommandClicked do that. The marker keeps one
        /// decimal, so 12.34 shows "12.3 m".
        /// </summary>
        public double DistanceSliderSelectedValue
        {
            get => _distanceSliderSelectedValue;
            set
            {
                SetProperty(ref _distanceSliderSelectedValue, value);
                DistanceChangeEndMarker = Math.Round(_distanceSliderSelectedValue, 1).ToString() + " m";
            }
        }

        public Command DistanceSliderValueChangedCommand { get; }

        public Command CloseCommand { get; }

        public Command TimeliderValueChangedCommand
        {
            get;
        }

        string _timeChangeEndMarker;
        public string TimeChangeEndMarker
        {
            get => _timeChangeEndMarker;
            private set => SetProperty(ref _timeChangeEndMarker, value);
        }

        double _timeSliderSelectedValue;
        public double TimeSliderSelectedValue
        {
            get => _timeSliderSelectedValue;
            set
            {
                SetProperty(ref _timeSliderSelectedValue, value);
                // Rounded to whole minutes with banker's rounding, so 4.6 shows "5 min".
                TimeChangeEndMarker = Math.Round(_timeSliderSelectedValue, 0).ToString() + " min";
            }
        }

        /// <summary>
        /// Derives StayedInThresholdDuration from the current TimeSliderSelectedValue, not from the
        /// command parameter.
        /// </summary>
        void OnTimeliderValueChanged(object obj)
        {
            double newValue = (double)obj;

            TimeChangeEndMarker = Math.Round(TimeSliderSelectedValue).ToString() + " min";

            // The int cast truncates, so 4.9 gives 4 minutes even though the marker shows "5 min".
            StayedInThresholdDuration = TimeSpan.FromMinutes((int)TimeSliderSelectedValue);
            if (DeviceInfo.Platform == DevicePlatform.Android)
            {
                var temp = Data.Geo.CrossGeofence.Current;
            }
            else
            {
                var temp = Plugin.Geofence.CrossGeofence.Current;
            }
        }

        public GeoFenceSettingsPageViewModel(INavigation navigation, GeoFenceSettings geoFenceSettings)
        {

            GeoFenceSettings = geoFenceSettings;
            Navigation = navigation;

            // With null settings every property keeps its default (zero radius, the enum's default
            // accuracy, zero durations), and the commands are still created.
            if (GeoFenceSettings != null)
            {
                GeoFenceRadius = GeoFenceSettings.Radius;
                // Runs the slider setter, which replaces GeoFenceRadius with a new Distance of the
                // same meters and fills RangeEndMarker, so the radius assigned just before is
                // overwritten with an equal value.
                SliderSelectedValue = GeoFenceSettings.Radius.Meters;
                DistanceSliderSelectedValue = GeoFenceSettings.SmallestDistanceUpdate;
                StayedInThresholdDuration = GeoFenceSettings.StayedInThresholdDuration;
                // Goes through the setter to fill TimeChangeEndMarker; a 90-second duration gives
                // 1.5, shown as "2 min".
                TimeSliderSelectedValue = StayedInThresholdDuration.TotalMinutes;
                GeoFenceAccuracy = GeoFenceSettings.Accuracy;
            }

            OnSetAccuracyCommand = new Command(OnSetGeoFencingAccuracy);
            DistanceSliderValueChangedCommand = new Command(OnDistanceSliderValueChanged);
            CloseCommand = new Command(OnClosedCommandClicked);
            TimeliderValueChangedCommand = new Command(OnTimeliderValueChanged);
           
        }

        /// <summary>
        /// Copies the edited values back into GeoFenceSettings, so it needs the object given to the
        /// constructor to be non-null. It then publishes that object as the app's geofence settings
        /// and leaves the page without awaiting PopAsync.
        /// </summary>
        public void OnClosedCommandClicked(object obj)
        {
            GeoFenceSettings.Radius = GeoFenceRadius;
            GeoFenceSettings.Accuracy = GeoFenceAccuracy;

            // Narrowed from double to float before storing.
            GeoFenceSettings.SmallestDistanceUpdate = (float)DistanceSliderSelectedValue;

            // Uses the unrounded minutes, so 4.9 stores 4 min 54 s, unlike the truncated value the
            // time command applies.
            GeoFenceSettings.StayedInThresholdDuration = TimeSpan.FromMinutes(TimeSliderSelectedValue);

            ((App)Xamarin.Forms.Application.Current).State.GeoFenceSettings = this.GeoFenceSettings;

            Navigation.PopAsync();
        }

        void OnDistanceSliderValueChanged(object obj)
        {
            // The parameter must be a boxed double. Unboxing straight to float would fail, so it
            // unboxes to double first and then narrows.
            var newValue = (float)(double)obj;

            // Android uses the app's own Data.Geo.CrossGeofence, while other platforms use the
            // plugin's static object. Either way the value takes effect at once, before Close.
            if (DeviceInfo.Platform == DevicePlatform.Android)
            {
                // set it on the crossPlatform components
               Data.Geo.CrossGeofence.SmallestDisplacement = newValue;

            }
            else
            {
               Plugin.Geofence.CrossGeofence.SmallestDisplacement = newValue;
            }

            DistanceChangeEndMarker = Math.Round(DistanceSliderSelectedValue, 1).ToString() + " m";
        }

        async void OnSetGeoFencingAccuracy(object obj)
        {
            // Six options. Their order must match the GeofencePriority integer values, because the
            // current accuracy picks its entry by index.
            var availableSheetItems = new List<BottomSheetModel<string>>();
            availableSheetItems.Add(new BottomSheetModel<string>() { Caption = Helper.Helper.GetLocalizedString("Balanced Power"), Value = "Balanced Power", Tag = Plugin.Geofence.GeofencePriority.BalancedPower });
            availableSheetItems.Add(new BottomSheetModel<string>() { Caption = Helper.Helper.GetLocalizedString("High Accuracy"), Value = "High Accuracy", Tag = Plugin.Geofence.GeofencePriority.HighAccuracy});
            availableSheetItems.Add(new BottomSheetModel<string>() { Caption = Helper.Helper.GetLocalizedString("Acceptable Accuracy"), Value = "Acceptable Accuracy", Tag = Plugin.Geofence.GeofencePriority.AcceptableAccuracy });
            availableSheetItems.Add(new BottomSheetModel<string>() { Caption = Helper.Helper.GetLocalizedString("Medium Accuracy - Low Battery Usage"), Value = "Medium Accuracy", Tag = Plugin.Geofence.GeofencePriority.MediumAccuracy});
            availableSheetItems.Add(new BottomSheetModel<string>() { Caption = Helper.Helper.GetLocalizedString("Low Accuracy - Low Battery Usage"), Value = "Low Accuracy", Tag = Plugin.Geofence.GeofencePriority.LowAccuracy });
            availableSheetItems.Add(new BottomSheetModel<string>() { Caption = Helper.Helper.GetLocalizedString("Lowest Accuracy"), Value = "Lowest Accuracy", Tag = Plugin.Geofence.GeofencePriority.LowestAccuracy });


            // Marks the current choice. An accuracy whose integer value lies outside 0–5 would
            // throw ArgumentOutOfRangeException here.
            availableSheetItems[Convert.ToInt32(GeoFenceAccuracy)].SelectedIconVisibility = true;

            // Waits for the sheet. The as cast yields null for any result that is not a
            // BottomSheetModel<string>, and in that case nothing changes.
            var selectTemplateSelected = await BottomSheetControl.DisplayBottomSheet(new PickerPresenter("Select fence accuracy", availableSheetItems)) as BottomSheetModel<string>;

            if (selectTemplateSelected != null)
            {
                // Update geofence priority
                Plugin.Geofence.CrossGeofence.GeofencePriority = (Plugin.Geofence.GeofencePriority)selectTemplateSelected.Tag;
                // Kept on the view model so CloseCommand later writes it into GeoFenceSettings.
                GeoFenceAccuracy = (Plugin.Geofence.GeofencePriority)selectTemplateSelected.Tag;
            }
        }
    }
}
