/*
 * Shows the rooms list page, creating its own view model and telling it when the page appears or
 * disappears.
 */
using System;
using Rg.Plugins.Popup.Extensions;
using ZenriDex.Models.Settings;
using ZenriDex.ViewModels.Rooms;
using Xamarin.Forms;

namespace ZenriDex.Views.Rooms
{
    public partial class ManageRoomsPage : ContentPage, AddRoomParentPage
    {
        /// <summary>
        /// Valid only while BindingContext holds the view model set in the constructor; any other
        /// object makes this cast throw.
        /// </summary>
        public ManageRoomsPageViewModel ViewModel => (ManageRoomsPageViewModel) BindingContext;

        public string SelectedRoomId { get; set; }

        public ManageRoomsPage()
        {
            InitializeComponent();
            // The XAML bindings, including the row tap command, resolve against this object.
            BindingContext = new ManageRoomsPageViewModel();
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
