/*
 * Shows a page for adding devices to a new group, binding it to a view model that is given the
 * group name and this page's navigation, and telling that view model when the page appears or
 * disappears.
 */
using System;
using ZenriDex.ViewModels.Group;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.Group
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class CreateGroupAddDevicePage : ContentPage
	{

		public CreateGroupAddDevicePage(string groupName)
		{
			InitializeComponent();
			// The lifecycle overrides cast BindingContext back to this view model type, so
			// assigning another type here would make them throw.
			BindingContext = new CreateGroupAddDevicePageViewModel(Navigation, groupName);
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();
			((CreateGroupAddDevicePageViewModel)BindingContext).OnViewModelActiveAsync(this, EventArgs.Empty);
		}

		protected override void OnDisappearing()
		{
			base.OnDisappearing();
			((CreateGroupAddDevicePageViewModel)BindingContext).OnViewModelInactiveAsync(this, EventArgs.Empty);
		}

    }
}
