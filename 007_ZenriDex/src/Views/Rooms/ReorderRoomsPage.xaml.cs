/*
 * Code-behind that creates its own view model and tells it when the page shows or hides; the
 * markup's list, empty-state flag and drag-and-drop commands all bind through that view model.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZenriDex.ViewModels.Rooms;
using ZenriDex.Models.Settings;

namespace ZenriDex.Views.Rooms
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ReorderRoomsPage : ContentPage
    {
        /// <summary>
        /// This cast throws if BindingContext is later set to another type.
        /// </summary>
        public ReorderRoomsPageViewModel ViewModel => (ReorderRoomsPageViewModel)BindingContext;

        public ReorderRoomsPage()
        {
            InitializeComponent();
            BindingContext = new ReorderRoomsPageViewModel();
        }

        protected override void OnAppearing()
        {
            // The call is not awaited, so base.OnAppearing runs before it finishes.
            ViewModel.OnViewModelActiveAsync(this, EventArgs.Empty);

            base.OnAppearing();
        }

        protected override void OnDisappearing()
        {
            ViewModel.OnViewModelInactiveAsync(this, EventArgs.Empty);

            base.OnDisappearing();
        }
    }
}
