/*
 * Code-behind for the infrared instructions page: it builds the view model from the device,
 * endpoint and category values and reports the page's appearing and disappearing to that view
 * model as active and inactive calls.
 */
using System;
using ZenriDex.Data.Device;
using ZenriDex.ViewModels;
using ZenriDex.ViewModels.Devices.Tuya.IR;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.Devices.Tuya.IR
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class InstructionsPage : ContentPage
	{
		public InstructionsPage(string deviceId, string endpointId, string category)
		{
			InitializeComponent();
			BindingContext = new InstructionsPageViewModel(Navigation, DependencyService.Get<IDeviceService>(), deviceId, endpointId, category);
		}

		/// <summary>
		/// Both lifecycle handlers cast BindingContext, so it must stay a ViewModelBaseFody
		/// subclass or they throw InvalidCastException.
		/// </summary>
		protected override void OnAppearing()
		{
			base.OnAppearing();
			((ViewModelBaseFody)BindingContext).OnViewModelActive(this, EventArgs.Empty);
		}

		protected override void OnDisappearing()
		{
			base.OnDisappearing();
			((ViewModelBaseFody)BindingContext).OnViewModelInactive(this, EventArgs.Empty);
		}
	}
}
