/*
 * Maps a slider position onto the Plugin.Geofence priority. The position is an index into a
 * six-entry priority table, and a parallel caption table gives each entry its label. The
 * constructor reads the current priority to place the slider. Moving the slider only refreshes the
 * caption; the priority is written back only when the drag-completed command runs.
 */
using System;
using System.Windows.Input;
using Plugin.Geofence;
using Xamarin.Forms;

namespace ZenriDex.ViewModels.Geofencing
{
    // The geofence accuracy of this phone: the slider runs from the longest battery life (lowest accuracy)
    // to the best performance (high accuracy); letting go applies the choice to the geofence monitoring.
    public class GeolocationAdvancedPageViewModel : ViewModelBase
    {
        /// <summary>
        /// Ordered from lowest to highest accuracy. The slider index is the position in this array,
        /// so Min 0 and Max 5 span it exactly.
        /// </summary>
        static readonly GeofencePriority[] Priorities =
        {
            GeofencePriority.LowestAccuracy, GeofencePriority.LowAccuracy, GeofencePriority.MediumAccuracy,
            GeofencePriority.AcceptableAccuracy, GeofencePriority.BalancedPower, GeofencePriority.HighAccuracy
        };

        /// <summary>
        /// Parallel to Priorities: entry i is the localization key for Priorities[i], so both
        /// arrays must keep the same order and length.
        /// </summary>
        static readonly string[] Captions =
        {
            "Lowest Accuracy", "Low Accuracy - Low Battery Usage", "Medium Accuracy - Low Battery Usage",
            "Acceptable Accuracy", "Balanced Power", "High Accuracy"
        };

        public GeolocationAdvancedPageViewModel(string gatewayId, string phoneId)
        {
            SliderValue = Array.IndexOf(Priorities, CrossGeofence.GeofencePriority);
            // The continuous slider value is rounded to the nearest index, e.g. 3.6 becomes 4,
            // which is BalancedPower.
            DragCompletedCommand = new Command(() => CrossGeofence.GeofencePriority = Priorities[(int)Math.Round(SliderValue)]);
        }

        public double Min => 0;
        public double Max => Priorities.Length - 1;
        public ICommand DragCompletedCommand { get; }

        private double sliderValue;
        public double SliderValue
        {
            get { return sliderValue; }
            set
            {
                SetProperty(ref sliderValue, value);
                // The caption is computed from SliderValue, so its binding has to be notified here
                // as well.
                OnPropertyChanged(nameof(CurrentSettingText));
            }
        }

        public string CurrentSettingText => Helper.Helper.GetLocalizedString(Captions[(int)Math.Round(SliderValue)]);
    }
}
