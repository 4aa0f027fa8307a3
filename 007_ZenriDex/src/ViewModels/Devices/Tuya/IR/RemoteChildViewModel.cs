/*
 * Backs one remote entry in a list: it holds the entry's icon, id, name and open-button
 * visibility, and raises a change notification only when a new value differs from the stored one.
 * Its command takes the device passed to the constructor and looks up a cached meta table for it.
 * It then finds the device endpoint named by that table and opens the remote-control page for that
 * device and endpoint.
 */
using System;
using System.Linq;
using System.Windows.Input;
using ZenriDex.Helper;
using ZenriDex.Models.Responses;
using ZenriDex.PlatformInterfaces;
using ZenriDex.Views.Devices.Tuya.IR;
using Xamarin.Forms;
using Device = Xamarin.Forms.Device;

namespace ZenriDex.ViewModels.Devices.Tuya.IR
{
    public class RemoteChildViewModel : ViewModelBaseFody
    {
        private ImageSource _Icon;
        private string _Id;
        private string _Name;
        private bool _OpenVisible;

        public ICommand OpenRemoteControlCommand { get; }

        public ImageSource Icon
        {
            get => _Icon;
            set
            {
                // The static Equals also handles null on either side, so assigning the same
                // instance or null twice raises nothing.
                if (Equals(this._Icon, value)) return;
                _Icon = value;
                OnPropertyChanged();
            }
        }

        public string Id
        {
            get => _Id;
            set
            {
                // Ordinal comparison counts a case-only difference as a change.
                if (string.Equals(this._Id, value, StringComparison.Ordinal)) return;
                _Id = value;
                OnPropertyChanged();
            }
        }

        public string Name
        {
            get => _Name;
            set
            {
                if (string.Equals(this._Name, value, StringComparison.Ordinal)) return;
                _Name = value;
                OnPropertyChanged();
            }
        }
        public bool OpenVisible
        {
            get => _OpenVisible;
            set
            {
                if (_OpenVisible == value) return;
                _OpenVisible = value;
                OnPropertyChanged();
            }
        }
        public RemoteChildViewModel(DeviceReportDatum device)
        {
            OpenRemoteControlCommand = new Command(() =>
            {
                // A null device makes the command do nothing.
                if (device != null)
                {
                    var tableRes = DependencyService.Get<ISimpleStorage>().Get<GetTableResponse>("DALROFENMetaTableResponse");
                    // The table entry is matched on its rocid equal to the device's dalrofenId; no
                    // match means no navigation.
                    var table = tableRes.data.FirstOrDefault(x => x.data.rocid == device.dalrofenId);
                    if (table != null)
                    {
                        // The endpoint must equal the table's endpoint exactly, or nothing opens.
                        var endpoint = device.endpoints.FirstOrDefault(x => x.endpoint == table.data.endpoint);
                        if (endpoint != null)
                        {
                            // Example: a matched endpoint of "" becomes "01", while "02" is passed
                            // as is.
                            var ep = string.IsNullOrEmpty(endpoint.endpoint) ? "01" : endpoint.endpoint;
                            Helper.Helper.NavigatePage(new IRRemoteControlBasePage(device.id, ep, false));
                        }
                    }
                }
            });
        }
    }
}
