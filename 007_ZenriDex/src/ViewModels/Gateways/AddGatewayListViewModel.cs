/*
 * Builds the list of hub types that can be added from the stored login response, and opens the
 * activation page for whichever hub the user picks. The constructor fills the list once, giving
 * each hub its name, an icon built from SVG data and a help address localised to the current
 * language. AddHub is the row object, and it raises a change event only when a value really
 * changes.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using ZenriDex.Helper;
using ZenriDex.PlatformInterfaces;
using ZenriDex.Views.Gateways;
using Xamarin.Forms;

namespace ZenriDex.ViewModels.Gateways
{
    public class AddGatewayListViewModel : ViewModelBase
    {
        INavigation navigation;
        private ILocalize localize;
        /// <summary>
        /// The navigation object is kept but never used here; page changes go through
        /// Helper.NavigatePage.
        /// </summary>
        public AddGatewayListViewModel(INavigation navigation)
        {
            this.navigation = navigation;
            localize = DependencyService.Get<ILocalize>();
            PopulateHubs();
        }
        private ObservableCollection<AddHub> hubsList;
        public ObservableCollection<AddHub> HubsList
        {
            get
            {
                return hubsList;
            }
            set
            {
                SetProperty(ref hubsList, value);
            }
        }
        private AddHub selectedItem;
        public AddHub SelectedItem
        {
            get { return selectedItem; }
            // Every non-null assignment opens the activation page for that hub; null is stored
            // without navigating.
            set
            {
                SetProperty(ref selectedItem, value);
                if (selectedItem != null)
                {
                    Helper.Helper.NavigatePage(new AddHubActivatePage(selectedItem));
                }
            }
        }
        /// <summary>
        /// With no login response it returns early and HubsList stays null. Otherwise it creates
        /// the list if needed and appends the hubs, so a second call would add them again.
        /// </summary>
        private void PopulateHubs()
        {
            var loginResponse = ((App)Application.Current).State.GetLoginResponse;
            if (loginResponse == null)
            {
                return;
            }
            if (HubsList == null)
            {
                HubsList = new ObservableCollection<AddHub>();
            }
            foreach (var hub in loginResponse.data.channelInfo.hubs)
            {
                HubsList.Add(new AddHub
                {
                    DefaultName = hub.defaultName,
                    GatewayIcon = Helper.Helper.GetSvgImageSource(hub.icon),
                    Help = loginResponse.data.channelInfo.webHost + loginResponse.data.channelInfo.webRootPath.Replace("{LANGUAGE}", localize.GetCurrentCultureInfo().TwoLetterISOLanguageName) + hub.help,
                    HubName = hub.defaultName,
                    Id = hub.id
                });
            }

        }

    }
    /// <summary>
    /// One row per hub type, with its own change notification so it can be bound on its own.
    /// </summary>
    public class AddHub : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Returns false and raises no event when the new value equals the stored one by
        /// object.Equals.
        /// </summary>
        protected bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            if (object.Equals(storage, value)) return false;

            storage = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this,
                    new PropertyChangedEventArgs(propertyName));
            }
        }

        private string defaultName;
        public string DefaultName
        {
            get { return defaultName; }
            set
            {
                SetProperty(ref defaultName, value);
            }
        }
        private string help;
        public string Help
        {
            get { return help; }
            set
            {
                SetProperty(ref help, value);
            }
        }
        private ImageSource gatewayImage;
        /// <summary>
        /// Stored in the field gatewayImage.
        /// </summary>
        public ImageSource GatewayIcon
        {
            get { return gatewayImage; }
            set
            {
                SetProperty(ref gatewayImage, value);
            }
        }
        private string id;
        public string Id
        {
            get { return id; }
            set
            {
                SetProperty(ref id, value);
            }
        }
        private string hubName;
        public string HubName
        {
            get { return hubName; }
            set
            {
                SetProperty(ref hubName, value);
            }
        }

    }

}
