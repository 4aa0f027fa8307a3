/*
 * The time zone list. Opened from the gateway settings (no argument), a tap changes the gateway's
 * time zone through ChangeTimeZoneViewModel. Opened with a time zone by a page that implements
 * ITimeZonePage (rule wizard, pet feeder schedule), a tap closes this modal page and writes the
 * picked zone back to that page's view model (ITimeZonePageViewModel.ReturnedTimeZone).
 */
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZenriDex.ViewModels;

namespace ZenriDex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChangeTimeZonePage : ContentPage
    {
        readonly ChangeTimeZoneViewModel viewModel;
        readonly bool isPicker;
        readonly string timeZone;

        public ChangeTimeZonePage()
        {
            InitializeComponent();
            BindingContext = viewModel = new ChangeTimeZoneViewModel(Navigation);
            ToolbarItems.Remove(closeButton);
        }

        public ChangeTimeZonePage(string timeZone, bool showCloseButton = true) : this()
        {
            isPicker = true;
            this.timeZone = timeZone;
            if (showCloseButton)
                ToolbarItems.Add(closeButton);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            viewModel.OnViewModelActiveAsync(this, EventArgs.Empty);
            if (isPicker && viewModel.ListOfTimeZone != null)
            {
                foreach (var item in viewModel.ListOfTimeZone)
                    item.Visibility = item.tz == timeZone;
                viewModel.ListOfTimeZone = viewModel.ListOfTimeZone.ToList();
            }
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            viewModel.OnViewModelInactiveAsync(this, EventArgs.Empty);
        }

        void OnItemTapped(object sender, ItemTappedEventArgs e)
        {
            var item = (Timezone)e.Item;
            if (!isPicker)
            {
                viewModel.SelectedItem = item;
                return;
            }
            var page = Helper.Helper.PopModalPage();
            if (page is ITimeZonePage && page.BindingContext is ITimeZonePageViewModel pageViewModel)
                pageViewModel.ReturnedTimeZone = item.tz;
        }

        void OnCloseClicked(object sender, EventArgs e)
        {
            Helper.Helper.PopModalPage();
        }
    }
}
