/*
 * Xamarin.Forms page that builds its view model around the QRStackLayout element and tells that
 * view model when the page appears or disappears.
 */
using ZenriDex.ViewModels.Gateways;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.Gateways {

	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class AddGatewayQRPairing : ContentPage {

		public AddGatewayQRPairing() {
			InitializeComponent();
			// InitializeComponent must run first, since it assigns QRStackLayout from the XAML.
			BindingContext = new AddGatewayQrViewModel(QRStackLayout);
		}

		/// <summary>
		/// The cast assumes BindingContext is still the view model set in the constructor; the
		/// async call is not awaited.
		/// </summary>
		protected override void OnAppearing() {
			base.OnAppearing();

			((AddGatewayQrViewModel)BindingContext).OnViewModelActiveAsync(this, new EventArgs());
		}

		protected override void OnDisappearing() {
			base.OnDisappearing();

			((AddGatewayQrViewModel)BindingContext).OnViewModelInactiveAsync(this, new EventArgs());
		}
	}
}
