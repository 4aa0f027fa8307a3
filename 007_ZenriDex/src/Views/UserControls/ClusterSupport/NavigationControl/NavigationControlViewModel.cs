/*
 * Backs a navigation row for a cluster: bound text (Title, Description), an icon chosen by key,
 * and a command that opens a device settings page. The icon image is derived from
 * NavigationIconKey on each read, so the key's setter also raises a change for the image.
 * Navigating reuses the device id, endpoint, incap and both services passed to the constructor.
 */
using ControlModelBase = ZenriDex.Views.UserControls.ClusterSupport.ControlModelBase;
using System;
using System.Windows.Input;
using ZenriDex.Data.Device;
using ZenriDex.Data.Gateway;
using ZenriDex.Helper;
using ZenriDex.Models.Responses;
using ZenriDex.ViewModels;
using Xamarin.Forms;
namespace ZenriDex.Views.UserControls.ClusterSupport.NavigationControl
{
	public class NavigationControlViewModel : ControlModelBase
	{
		protected IDeviceService DeviceService { get; }

		protected IGatewayService GatewayService { get; }

		protected Incap incap { get; }

		public NavigationControlViewModel(IDeviceService deviceService, IGatewayService gatewayService, string deviceId, 
													string gatewayId, string clusterId, string endpoint, Incap incap)
													: base(clusterId, endpoint, deviceId, gatewayId)
		{
			DeviceService = deviceService;
			GatewayService = gatewayService;
			DeviceID = deviceId;
			GatewayID = gatewayId;
			this.clusterId = clusterId;
			this.endpoint = endpoint;
			this.incap = incap;
		
			// Created once and exposed get-only, so bindings keep the same command instance.
			this.NavigateCommand = new Command(OnNavigateTo);
		}

		public ImageSource ArrowIconSource
		{
			get {
                return Helper.Helper.GetSvgImageSource("list_arrowright_white.svg");
			}
		}

		#region Commands
		public ICommand NavigateCommand { get; }
		#endregion Commands

		#region Properties

		public ImageSource NavigationIconSource
		{
			get
			{
				// Built anew on every read from the current key, nothing is cached.
				return Helper.Helper.GetSvgImageSource(NavigationIconKey);
			}
		}

		string description;

		public string Description
		{
			get
			{
				return description;
			}
			set
			{
				// Ordinal comparison: "Abc" to "abc" counts as a change and raises
				// PropertyChanged, while setting the same text raises nothing.
				if (!string.Equals(description, value, StringComparison.Ordinal))
				{
					description = value;
					OnPropertyChanged(nameof(Description));

				}
			}
		}

		string navigationIconKey;

		public string NavigationIconKey
		{
			get
			{
				return navigationIconKey;
			}
			set
			{
				if (!string.Equals(navigationIconKey, value, StringComparison.Ordinal))
				{
					navigationIconKey = value;
					// Raised as well because NavigationIconSource is computed from the key;
					// without it a bound image would keep showing the old icon.
					OnPropertyChanged(nameof(NavigationIconSource));
					OnPropertyChanged(nameof(NavigationIconKey));
				}
			}
		}

		string title;

		public string Title
		{
			get
			{
				return title;
			}
			set
			{
				if (!string.Equals(title, value, StringComparison.Ordinal))
				{
					title = value;
					OnPropertyChanged(nameof(Title));
				}
			}
		}
		#endregion Properties

		private void OnNavigateTo()
		{
            // Each tap builds a new page and view model; GatewayID and clusterId are not passed
            // on.
            Helper.Helper.NavigatePage(new DeviceSettingsPage(new DeviceSettingsPageViewModel(DeviceID, endpoint, incap, this.GatewayService, this.DeviceService)));
		}
	}
}
