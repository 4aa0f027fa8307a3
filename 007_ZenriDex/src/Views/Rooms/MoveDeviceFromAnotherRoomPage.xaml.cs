/*
 * Shows a page for one room, creates its view model from that room's id, and tells the view model
 * when the page appears or disappears.
 */
using ZenriDex.ViewModels.Rooms;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.Rooms
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MoveDeviceFromAnotherRoomPage : ContentPage
    {
        /// <summary>
        /// A cast, not a stored field, so it throws if BindingContext is set to another type.
        /// </summary>
        public MoveDeviceFromAnotherRoomPageViewModel ViewModel => (MoveDeviceFromAnotherRoomPageViewModel)BindingContext;

        public MoveDeviceFromAnotherRoomPage(string roomId)
        {
            InitializeComponent();

            BindingContext = new MoveDeviceFromAnotherRoomPageViewModel(roomId);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            ViewModel.OnViewModelActiveAsync(this, EventArgs.Empty);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // Pairs with the call in OnAppearing.
            ViewModel.OnViewModelInactiveAsync(this, EventArgs.Empty);
        }
    }
}
