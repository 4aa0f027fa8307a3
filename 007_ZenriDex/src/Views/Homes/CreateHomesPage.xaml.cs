using System;
using System.Collections.Generic;
using Xamarin.Forms;
using ZenriDex.Models.Settings;
using ZenriDex.ViewModels.Homes;
using ZenriDex.Views.Rooms;

namespace ZenriDex.Views.Homes
{
    public partial class CreateHomesPage : ContentPage, IGetRoomModelParentPage
    {
        public CreateHomesPage(string deviceId = null)
        {
            InitializeComponent();
            BindingContext = new CreateHomesViewModel(deviceId);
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

        public CreateHomesViewModel ViewModel =>
            (CreateHomesViewModel) BindingContext;

        public List<RoomsDraggableModel> newRoom
        {
            get => null;
            set => ViewModel.AddRoomsToList(value);
        }
    }
}
