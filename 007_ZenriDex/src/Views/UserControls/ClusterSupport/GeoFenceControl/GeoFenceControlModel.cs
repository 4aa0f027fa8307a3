/*
 * Backs a phone geofence control. The constructor reads the device name and the selected gateway
 * from app state, then seeds the tracking flag, mode and status from the cluster data.
 * UpdateControl later applies changed values the same way. The Mode, Status and GeofenceIsEnabled
 * setters also copy into one shared PhoneModel, which the tap handler passes to a bottom sheet so
 * it opens on the current values. When the user changes the mode or the tracking setting, the
 * phone service is asked to update the phone, while ModeValue and StatusValue hold the localized
 * text the view shows.
 */
using ZenriDex.Resx;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using ZenriDex.Controls.BottomSheetControl;
using ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.Views;
using ZenriDex.Data.Device;
using ZenriDex.Data.Phone;
using ZenriDex.Data.Phone.Model;
using ZenriDex.Helper;
using static ZenriDex.Helper.Constants.DevicesGroup.GeofenceCluster;
using ZenriDex.Models.Responses;
using ZenriDex.Views.Geofencing;
using Xamarin.Essentials;
using Xamarin.Forms;
using PhoneModes = ZenriDex.Helper.Constants.DevicesGroup.GeofenceCluster.PhoneModes;
using PhoneStatus = ZenriDex.Helper.Constants.DevicesGroup.GeofenceCluster.PhoneStatus;

namespace ZenriDex.Views.UserControls.ClusterSupport.GeoFenceControl
{
	public class GeoFenceControlModel : ControlModelBase
	{
		/// <summary>
		/// Shared with the bottom sheet and kept in step with Mode, Status and GeofenceIsEnabled by
		/// their setters.
		/// </summary>
		private PhoneModel phoneModel;

		public ICommand TappedCommand { get; }
		public ICommand OpenAdvancedSettingsCommand { get; }

		/// <summary>
		/// The constructor for the GeofenceControl
		/// </summary>
		/// <param name="deviceId"></param>
		/// <param name="gatewayId"></param>
		/// <param name="endpoint"></param>
		/// <param name="clusterId"></param>
		/// <param name="incap"></param>
		public GeoFenceControlModel(string deviceId, string gatewayId, string endpoint, string clusterId, Incap incap) : base(clusterId, endpoint, deviceId, gatewayId)
		{
			var device = DependencyService.Get<IDeviceService>().GetDevice(deviceId);
			// Must be created before GetInitialValues runs, because the property setters it
			// triggers write into phoneModel.
			phoneModel = new PhoneModel { Id = deviceId, Name = device.name };

			// Anything but true keeps geofence changes locked, since OpenBottomsheet returns early
			// while this is false.
			IsGatewayGeofenceStatus = ((App)Application.Current).State.SelectedGateway.geofence_status == true;

			// An rbac value of 1 selects the owner wording below, and every other value selects
			// the user wording.
			var currentUserIsOwner = ((App)Application.Current).State.SelectedGateway.rbac == 1 ? true : false;

			EnableGeofencingText = currentUserIsOwner ? Helper.Helper.GetLocalizedString(nameof(AppResources.enable_geofencing_owner_text)) : Helper.Helper.GetLocalizedString(nameof(AppResources.enable_geofencing_user_text));

			TappedCommand = new Command(Tapped);

			OpenAdvancedSettingsCommand = new Command(() =>
			{
				Helper.Helper.NavigatePage(new GeoLocationAdvancedPage(gatewayId, deviceId));
			});

			IsCurrentPhone = string.Equals(deviceId, Helper.Helper.GetDeviceIdForPhone());

			// Runs last, after phoneModel and the commands exist.
			GetInitialValues(incap);
		}

		/// <summary>
		/// Called when the GeofenceControl has been tapped
		/// </summary>
		/// <param name="obj"></param>
		private void Tapped(object obj)
		{
			OpenBottomsheet(phoneModel);
		}

		/// <summary>
		/// The popup sheet for changes to the phone state
		/// </summary>
		/// <param name="data"></param>
		private async void OpenBottomsheet(PhoneModel data)
		{
			// No changes to geofence state should be allowed when the gateway state is inactive(off)
			if (!IsGatewayGeofenceStatus)
				return;

			// Builds one option per PhoneModes member, in enum order. Each caption key is
			// "phone_location_" plus the member name, so a member named X looks up
			// "phone_location_X" and a new member needs a matching resource.
			var list = new List<BottomSheetModel<PhoneModes>>();
			foreach (PhoneModes phoneMode in Enum.GetValues(typeof(PhoneModes)))
			{
				var phoneModeName = Enum.GetName(typeof(PhoneModes), phoneMode);
				list.Add(new BottomSheetModel<PhoneModes>
				{
					Caption = Helper.Helper.GetLocalizedString($"phone_location_{phoneModeName}"),
					Value = phoneMode
				});
			}

			// Marks only the option equal to data.PhoneMode, which the Mode setter keeps current.
			foreach (var item in list)
			{
				if (item.Value == data.PhoneMode)
				{
					item.SelectedIconVisibility = true;
				}
				else
				{
					item.SelectedIconVisibility = false;
				}
			}

			var bottomSheet = new LocationSettingsPresenter(
				Helper.Helper.GetLocalizedString(nameof(AppResources.application_settings_edit)),
				data, list, true);

			// Only a PhoneModel result leads on to an update.
			if (await Controls.BottomSheetControl.BottomSheetControl.DisplayBottomSheet(bottomSheet) is PhoneModel vm)
			{
				Helper.Helper.Log($"{data.Name} is {vm.Name}, Mode = {vm.PhoneMode}");
				try
				{
					// Calls the service only when the tracking flag or mode differs from the
					// values last applied to this control, so a changed name alone sends nothing.
					// This method assigns none of the properties, and a failure is only logged.
					if (GeofenceIsEnabled != vm.IsTrackLocationOn || Mode != vm.PhoneMode)
					{
						await DependencyService.Get<IPhoneService>().UpdatePhone(data.Id, vm.Name, vm.IsTrackLocationOn, vm.PhoneMode);
					}
				}
				catch (Exception ex)
				{
					Helper.Helper.Log($"{data.Name} was NOT Updated ERROR! - {ex}");
				}
			}
		}

		#region Properties

		private bool isGatewayGeofenceStatus;

		public bool IsGatewayGeofenceStatus
		{
			get { return isGatewayGeofenceStatus; }
			set { SetProperty(ref isGatewayGeofenceStatus, value); }
		}

		private bool isCurrentPhone;

		public bool IsCurrentPhone
		{
			get { return isCurrentPhone; }
			set { SetProperty(ref isCurrentPhone, value); }
		}

		private string statusValue;

		public string StatusValue
		{
			get { return statusValue; }
			set { SetProperty(ref statusValue, value); }
		}

		private string enableGeofencingText;
		public string EnableGeofencingText
		{
			get { return enableGeofencingText; }
			set { SetProperty(ref enableGeofencingText, value); }
		}

		private string modeValue;

		public string ModeValue
		{
			get { return modeValue; }
			set { SetProperty(ref modeValue, value); }
		}

		private PhoneModes mode;

		public PhoneModes Mode
		{
			get { return mode; }
			set
			{
				SetProperty(ref mode, value);
				// Mirrors into the shared model so the next bottom sheet opens on this mode.
				phoneModel.PhoneMode = value;
			}
		}

		private PhoneStatus status;
		public PhoneStatus Status
		{
			get { return status; }
			set
			{
				SetProperty(ref status, value);
				phoneModel.Status = value;
			}
		}

		private bool geofenceIsEnabled;
		public bool GeofenceIsEnabled
		{
			get { return geofenceIsEnabled; }
			set
			{
				SetProperty(ref geofenceIsEnabled, value);
				phoneModel.IsTrackLocationOn = value;
			}
		}

		#endregion

		#region Methods
		/// <summary>
		/// Gets initial values from the cluster
		/// </summary>
		/// <param name="incap"></param>
		private void GetInitialValues(Incap incap)
		{
			// Incap key: 0000
			if (incap.ContainsKey("0000") && incap["0000"] != null)
			{
				// An absent or null key leaves its property at its default value.
				GeofenceIsEnabled = Helper.Helper.TryGetAttribute<bool>(incap, "0000");
			}

			// Incap key: 0001
			if (incap.ContainsKey("0001") && incap["0001"] != null)
			{
				Mode = Helper.Helper.TryGetAttribute<PhoneModes>(incap, "0001");
			}

			// Incap key: 0002
			if (incap.ContainsKey("0002") && incap["0002"] != null)
			{
				Status = Helper.Helper.TryGetAttribute<PhoneStatus>(incap, "0002");
			}
			// Reads the field just set through the property. When tracking is off, only ModeValue
			// changes, to the off text, and StatusValue keeps whatever it held.
			if (geofenceIsEnabled == false)
			{
				ModeValue = Helper.Helper.GetLocalizedString(nameof(AppResources.device_details_off_text));
				return;
			}
			else
			{
				// Resource keys are built from enum names, so a mode member X gives
				// "phone_location_X" and a status member Y gives "phone_location_status_Y".
				ModeValue = Helper.Helper.GetLocalizedString($"phone_location_{Enum.GetName(typeof(PhoneModes), mode)}");
				StatusValue = Helper.Helper.GetLocalizedString($"phone_location_status_{Enum.GetName(typeof(PhoneStatus), Status)}");
			}
		}
		/// <summary>
		/// Called when the cluster has changed data
		/// </summary>
		/// <param name="incap"></param>
		public override void UpdateControl(Incap incap)
		{
			// Incap key: 0000
			if (incap.ContainsKey("0000") && incap["0000"] != null) //GeoLocation Update
            {
                // Each key is applied only when it is present and non-null, so a partial update
                // changes just the attributes it carries.
                GeofenceIsEnabled = Helper.Helper.TryGetAttribute<bool>(incap, "0000");
			}

			// Incap key: 0001
			if (incap.ContainsKey("0001") && incap["0001"] != null) //Update From NewPhoneModeEvent
			{
				Mode = Helper.Helper.TryGetAttribute<PhoneModes>(incap, "0001");
			}

			// Incap key: 0002
			if (incap.ContainsKey("0002") && incap["0002"] != null) //Update From NewPhoneInModeEvent
			{
				Status = Helper.Helper.TryGetAttribute<PhoneStatus>(incap, "0002");
			}

			// Applies the same text rules as GetInitialValues, so ModeValue shows the off text
			// whenever tracking is off.
			if (geofenceIsEnabled == false)
			{
				ModeValue = Helper.Helper.GetLocalizedString(nameof(AppResources.device_details_off_text));
				return;
			}
			else
			{
				ModeValue = Helper.Helper.GetLocalizedString($"phone_location_{Enum.GetName(typeof(PhoneModes), mode)}");
				StatusValue = Helper.Helper.GetLocalizedString($"phone_location_status_{Enum.GetName(typeof(PhoneStatus), Status)}");
			}
		}


		#endregion
	}
}
