/*
 * Xamarin.Forms page that builds its view model from a room id and name, then tells that view
 * model when the page appears or disappears so it can switch between active and inactive handling.
 */
using ZenriDex.ViewModels.Rooms;
using Xamarin.Forms;

namespace ZenriDex.Views.Rooms
{
    
    public partial class ReorderDevicesInRoomPage : ContentPage
    {
        /// <summary>
        /// The cast throws if BindingContext is later set to any other type.
        /// </summary>
        public ReorderDevicesInRoomPageViewModel ViewModel => (ReorderDevicesInRoomPageViewModel)BindingContext;
        
        public ReorderDevicesInRoomPage(string roomId, string roomName)
        {
            InitializeComponent();
            // Set after InitializeComponent so the XAML bindings resolve against this view model.
            BindingContext = new ReorderDevicesInRoomPageViewModel(roomId, roomName) ;
        }
        
        protected override void OnAppearing()
        {
            base.OnAppearing();
            ViewModel.OnViewModelActiveAsync(this, System.EventArgs.Empty);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            ViewModel.OnViewModelInactiveAsync(this, System.EventArgs.Empty);
        }
    }
}
