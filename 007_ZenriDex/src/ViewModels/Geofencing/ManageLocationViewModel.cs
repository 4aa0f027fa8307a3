/*
 * Shows the geofencing state of the selected gateway: whether a gateway location is set, the phone
 * entry whose id matches this device, and every other phone from IPhoneService. Each activation
 * subscribes to the devices-changed message, reloads the phones and then queries the gateway
 * location. Deactivation drops that subscription, so reloads happen only while the page is shown.
 * Deleting a phone calls the service first and removes the row locally only if that call does not
 * throw.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using ZenriDex.Data.Gateway;
using ZenriDex.Data.Phone;
using ZenriDex.Data.Phone.Model;
using ZenriDex.Helper;
using ZenriDex.Models.Responses;
using ZenriDex.Views;
using ZenriDex.Views.Geofencing;
using ZenriDex.Views.Smartphones;
using Xamarin.Forms;

namespace ZenriDex.ViewModels.Geofencing
{
    // The geofencing overview of the current gateway: its location, this phone and the other paired phones
    // (devices with the phone cluster FFAD); another phone can be opened or deleted (WS deleteDevice).
    public class ManageLocationViewModel : ViewModelBase
    {
        private readonly INavigation navigation;
        private readonly IPhoneService phoneService = DependencyService.Get<IPhoneService>();

        public ManageLocationViewModel(INavigation navigation, bool isModal)
        {
            this.navigation = navigation;
            IsModal = isModal;
            ClosePopupCommand = new Command(async () => await navigation.PopModalAsync());
            GeoLocationSelectedCommand = new Command(async () => await navigation.PushAsync(new GeoLocationPage()));
            // With no entry for this phone yet, the tap opens the wizard to register it; otherwise
            // it opens that phone's device details.
            MyPhoneSelectedCommand = new Command<PhoneModel>(phone =>
                Helper.Helper.NavigatePage(phone == null ? new SmartphoneWizardPage() : (Page)new DeviceDetailsPage(phone.Id)));
            OtherPhoneSelectedCommand = new Command<PhoneModel>(phone => Helper.Helper.NavigatePage(new DeviceDetailsPage(phone.Id)));
            DeletePhone = new Command<PhoneModel>(OnDeletePhone);
        }

        public bool IsModal { get; }
        public ICommand ClosePopupCommand { get; }
        public ICommand GeoLocationSelectedCommand { get; }
        public ICommand MyPhoneSelectedCommand { get; }
        public ICommand OtherPhoneSelectedCommand { get; }
        public ICommand DeletePhone { get; }

        private FormattedString geoLocationConfiguredStatus;
        public FormattedString GeoLocationConfiguredStatus
        {
            get { return geoLocationConfiguredStatus; }
            set { SetProperty(ref geoLocationConfiguredStatus, value); }
        }

        private PhoneModel myPhone;
        public PhoneModel MyPhone
        {
            get { return myPhone; }
            // IsThisPhoneAdded is derived from MyPhone, so its change is raised together with it.
            set { SetProperty(ref myPhone, value); OnPropertyChanged(nameof(IsThisPhoneAdded)); }
        }

        public bool IsThisPhoneAdded => MyPhone != null;

        private ObservableCollection<PhoneModel> otherPhones;
        public ObservableCollection<PhoneModel> OtherPhones
        {
            get { return otherPhones; }
            // Replacing the collection re-raises the empty-list flag; removals made in place are
            // handled separately in OnDeletePhone.
            set { SetProperty(ref otherPhones, value); OnPropertyChanged(nameof(IsOtherPhonesNotAdded)); }
        }

        public bool IsOtherPhonesNotAdded => OtherPhones == null || OtherPhones.Count == 0;

        public override async void OnViewModelActiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelActiveAsync(sender, eventArgs);
            // A phone registered meanwhile (the wizard returns before its device report) is listed when it arrives.
            MessagingCenter.Subscribe<object, DeviceReportsResponse>(this, Constants.Messages.DEVICES_CHANGED, (s, report) => Device.BeginInvokeOnMainThread(LoadPhones));
            // The phones come from the local service before the location request, so the lists
            // fill even when the gateway call fails.
            LoadPhones();
            try
            {
                var location = await DependencyService.Get<IGatewayService>().GetGatewayLocationAsync();
                // The location counts as configured only for an "ok" status with data present; a
                // null response or any other status shows the off text.
                var configured = location?.status == "ok" && location.data != null;
                GeoLocationConfiguredStatus = new FormattedString
                {
                    Spans = { new Span { Text = Helper.Helper.GetLocalizedString(configured ? "device_details_on_text" : "device_details_off_text") } }
                };
            }
            catch (Exception e)
            {
                // After a failed request, GeoLocationConfiguredStatus keeps its previous value,
                // which is null on the first activation.
                Helper.Helper.Log($"ManageLocationViewModel: {e.Message}");
            }
        }

        public override void OnViewModelInactiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelInactiveAsync(sender, eventArgs);
            // This pairs with the subscription made on activation, so leaving the page stops the
            // message-driven reloads.
            MessagingCenter.Unsubscribe<object, DeviceReportsResponse>(this, Constants.Messages.DEVICES_CHANGED);
        }

        private void LoadPhones()
        {
            var phones = phoneService.GetAllPhones();
            var thisPhoneId = Helper.Helper.GetDeviceIdForPhone();
            // FirstOrDefault yields null when this device is not among the phones, which makes
            // IsThisPhoneAdded false.
            MyPhone = phones.FirstOrDefault(p => p.Id == thisPhoneId);
            // Every phone whose id differs from this device's goes here, and a new collection is
            // built on each load.
            OtherPhones = new ObservableCollection<PhoneModel>(phones.Where(p => p.Id != thisPhoneId));
        }

        private async void OnDeletePhone(PhoneModel phone)
        {
            DisplayIndicator(Helper.Helper.GetLocalizedString("indicator_message"));
            try
            {
                await phoneService.DeletePhone(phone.Id);
                // This runs only after DeletePhone completes without throwing; on failure the row
                // stays and the error is only logged.
                OtherPhones.Remove(phone);
                // Remove changes the collection without going through the OtherPhones setter, so
                // the empty flag is raised by hand.
                OnPropertyChanged(nameof(IsOtherPhonesNotAdded));
            }
            catch (Exception e)
            {
                Helper.Helper.Log($"ManageLocationViewModel: {e.Message}");
            }
            // Reached after success or a caught exception alike, so the indicator closes in both
            // cases.
            HideIndicator();
        }
    }
}
