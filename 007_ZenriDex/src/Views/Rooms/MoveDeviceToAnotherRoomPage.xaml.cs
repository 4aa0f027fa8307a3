/*
 * Page for choosing another room for a device: it builds its view model from the current room id,
 * forwards SelectedRoomId from the SelectRoomParentPage interface to that view model, and marks
 * the view model active or inactive as the page appears and disappears.
 */
using ZenriDex.ViewModels.Rooms;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.Rooms
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MoveDeviceToAnotherRoomPage : ContentPage, SelectRoomParentPage
    {
        /// <summary>
        /// Casts BindingContext on each access, so it relies on the view model set in the
        /// constructor staying in place.
        /// </summary>
        public MoveDeviceToAnotherRoomPageViewModel ViewModel => (MoveDeviceToAnotherRoomPageViewModel)BindingContext;

        public string SelectedRoomId
        {
            get => ViewModel.SelectedRoomId;
            set => ViewModel.SelectedRoomId = value;
        }

        public MoveDeviceToAnotherRoomPage(string currentRoomId)
        {
            InitializeComponent();
            BindingContext = new MoveDeviceToAnotherRoomPageViewModel(currentRoomId);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            ViewModel.OnViewModelActiveAsync(this, EventArgs.Empty);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            ViewModel.OnViewModelInactiveAsync(this, EventArgs.Empty);
        }
    }
}
