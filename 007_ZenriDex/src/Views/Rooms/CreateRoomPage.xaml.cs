/*
 * Xamarin.Forms page that creates its own view model from the constructor arguments and signals it
 * when the page appears or disappears.
 */
using System;
using ZenriDex.ViewModels.Devices;
using ZenriDex.ViewModels.Rooms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.Rooms
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class CreateRoomPage : ContentPage
	{
		/// <summary>
		/// Assumes BindingContext still holds the view model set in the constructor; anything else
		/// makes this cast throw.
		/// </summary>
		public CreateRoomPageViewModel ViewModel => (CreateRoomPageViewModel)BindingContext;

		public CreateRoomPage (string deviceId = null, bool comesFromHomeCreation = false)
		{
			InitializeComponent();

			BindingContext = new CreateRoomPageViewModel(deviceId, comesFromHomeCreation);
		}

		#region Methods

		protected override void OnAppearing()
		{
			base.OnAppearing();

			// Not awaited, so the page does not wait for this to finish.
			ViewModel.OnViewModelActiveAsync(this, EventArgs.Empty);
		}

		protected override void OnDisappearing()
		{
			base.OnDisappearing();

			ViewModel.OnViewModelInactiveAsync(this, EventArgs.Empty);
		}

		#endregion
	}
}
