/*
 * Bindable phone state for the UI. Every setter except Id goes through SetProperty, which stores
 * the value and raises PropertyChanged only when it differs. Setting PhoneMode also rewrites
 * PhoneStatus to the localized label for the new mode, so PhoneStatus must be assigned after
 * PhoneMode whenever a different label is wanted.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

using ZenriDex.Helper;
using static ZenriDex.Helper.Constants;

namespace ZenriDex.Data.Phone.Model
{
    public class PhoneModel :INotifyPropertyChanged
    {
        private string _name;
        private bool _isTrackLocationOn;
        private DevicesGroup.GeofenceCluster.PhoneModes _phoneMode;
        private DevicesGroup.GeofenceCluster.PhoneStatus _status;
        private string _phoneStatus;

        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Uses object.Equals, so an equal value, including null replacing null, leaves the field
        /// unchanged and raises no event. The return value tells whether the field changed.
        /// </summary>
        protected bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            if (Equals(storage, value))
            {
                return false;
            }

            storage = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        public string Id { get; set;  }
        public string Name { 
            get => _name;
            set
            {
                SetProperty(ref _name, value);
            }
        }
        public bool IsTrackLocationOn {
            get => _isTrackLocationOn;
            set {
                SetProperty(ref _isTrackLocationOn, value);
            }
        }
        /// <summary>
        /// PhoneStatus is reset even when the mode is unchanged, because the lookup runs after
        /// SetProperty whatever it returns. The key is "phone_location_" plus the enum member name.
        /// </summary>
        public DevicesGroup.GeofenceCluster.PhoneModes PhoneMode {
            get => _phoneMode;
            set
            {
                SetProperty(ref _phoneMode, value);
                string select = System.Enum.GetName(typeof(DevicesGroup.GeofenceCluster.PhoneModes), _phoneMode);

                PhoneStatus = Helper.Helper.GetLocalizedString("phone_location_" + select);
            }
        }
        public DevicesGroup.GeofenceCluster.PhoneStatus Status {
            get => _status;
            set
            {
                SetProperty(ref _status, value);
            } 
        }
        public string PhoneStatus
        {
            get => _phoneStatus;
            set
            {
                SetProperty(ref _phoneStatus, value);
            }
        }
    }
}
