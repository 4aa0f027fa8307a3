/*
 * Turns the valve cluster's raw activity, valve-state and battery integers into one status line.
 * Each read or update stores whichever attributes are present, then casts the three values to
 * their enums, localizes them by enum name and joins them into StatusText.
 */
using ZenriDex.Helper;
using static ZenriDex.Helper.Constants.DevicesGroup.GardenaNotificationCluster;
using ZenriDex.Models.Responses;
using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using Xamarin.Forms;

namespace ZenriDex.Views.UserControls.ClusterSupport.GardenaNotificationControl
{
	public class GardenaNotificationControlViewModel: ControlModelBase, INotifyPropertyChanged
	{
		#region Properties
		string statusText;
		public string StatusText
		{
			get => statusText;
			set
			{
				statusText = value;
				OnPropertyChanged(nameof(StatusText));
			}
		}

		/// <summary>
		/// Holds raw attribute values, which start at 0 and keep their last value when an update
		/// omits the attribute.
		/// </summary>
		private int ValveActivity;
		private int ValveState;
		private int DeviceBatteryState; 
		/// <summary>
		/// Casting to an enum does not check the range, so a number with no defined member gives an
		/// enum whose ToString is the digits, and that string is what the localization helper
		/// receives.
		/// </summary>
		public ValveActivity ValveActivityState => (ValveActivity)ValveActivity;
		public DeviceBatteryState BatteryState => (DeviceBatteryState)DeviceBatteryState;
		public ValveState Error => (ValveState)ValveState;
        #endregion

        #region Setup View
        /// <summary>
        /// The constructor for the GardenaNotificationControl
        /// </summary>
        /// <param name="endpointId"></param>
        /// <param name="incap"></param>
        public GardenaNotificationControlViewModel(string endpointId, Incap incap) : base("FF9C", endpointId)
        {
            GetGardenaNotificationInfo(incap);
        }

        /// <summary>
        /// Gets the Gardena Notification informationen from the inccap
        /// </summary>
        /// <param name="incap"></param>
        void GetGardenaNotificationInfo(Incap incap)
        {
            // Keys 0001, 0002 and 0004 are read as nullable ints, and a null result leaves the
            // stored value untouched.
            var activity = Helper.Helper.TryGetAttribute<int?>(incap, "0001");
            if (activity != null)
            {
                ValveActivity = (int)activity;
            }

            var valvestate = Helper.Helper.TryGetAttribute<int?>(incap, "0002");
            if (valvestate != null)
            {
                ValveState = (int)valvestate;
            }

            var batterystate = Helper.Helper.TryGetAttribute<int?>(incap, "0004");
            if (batterystate != null)
            {
                DeviceBatteryState = (int)batterystate;
            }

            SetTextAndCheckStates();
  
        }

        #endregion
        /// <summary>
        /// Called when the cluster has changed data
        /// </summary>
        /// <param name="incap"></param>
        public override void UpdateControl(Incap incap)
        {
            // Takes the same path as construction, so StatusText is rebuilt on every change.
            GetGardenaNotificationInfo(incap);
        }

		public void SetTextAndCheckStates()
		{
			//Get Texts
			var errorText = Helper.Helper.GetLocalizedGardenaNotificationError(Error.ToString());
			var activityText = Helper.Helper.GetLocalizedGardenaNotificationState(ValveActivityState.ToString());
			var batteryText = Helper.Helper.GetLocalizedGardenaNotificationBattery(BatteryState.ToString());

			//Generate Status String
			var statusString = new StringBuilder();
			// Skips each null text and puts " / " only between texts that exist. For example,
			// activity "A", no battery text and error "E" give "A / E", while three null texts
			// give an empty string.
			if (activityText != null)
			{
				statusString.Append(activityText);
			}

			if (batteryText != null)
			{
				if (activityText != null)
				{
					statusString.Append(" / " + batteryText);
				}
				else
				{
					statusString.Append(batteryText);
				}
			}

			if (errorText != null)
			{
				if (activityText == null && batteryText == null)
				{
					statusString.Append(errorText);
				}
				else
				{
					statusString.Append(" / " + errorText);
				}
			}

			//Set Status Text 
			StatusText = statusString.ToString();
		}
	}
}
