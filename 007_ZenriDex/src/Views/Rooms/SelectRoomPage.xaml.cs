/*
 * Builds its own view model from the device and room ids passed in, exposes that view model's
 * selected room id as a read/write property, and forwards appearing and disappearing to the view
 * model's active and inactive hooks.
 */
using System;

using ZenriDex.Effects;
using ZenriDex.ViewModels.Rooms;

using ZenriDex.Models.Settings;
using Xamarin.Forms;
using ZenriDex.Controls;

namespace ZenriDex.Views.Rooms
{
    public partial class SelectRoomPage : ContentPage, AddRoomParentPage
    {
        public SelectRoomPageViewModel ViewModel => (SelectRoomPageViewModel)BindingContext;
        /// <summary>
        /// Holds no state of its own, so reads and writes go straight to the view model.
        /// </summary>
        public string SelectedRoomId { 
            get => ViewModel.SelectedRoomId;
            set => ViewModel.SelectedRoomId= value;
        }

        public SelectRoomPage(string deviceId, string currentRoomId = null, string selectedRoomId = null)
        {
            InitializeComponent();

            BindingContext = new SelectRoomPageViewModel(deviceId, currentRoomId, selectedRoomId);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // The call is not awaited, so the page finishes appearing while activation may still
            // be running.
            ViewModel.OnViewModelActiveAsync(this, EventArgs.Empty);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            ViewModel.OnViewModelInactiveAsync(this, EventArgs.Empty);
        }
    }
}
