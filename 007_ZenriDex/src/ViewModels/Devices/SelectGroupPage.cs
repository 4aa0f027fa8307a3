/*
 * Holds the data for each row of a device-group picker: a plain group entry whose values are set
 * once, and a device entry that raises PropertyChanged whenever one of its six values actually
 * changes. Every device setter stores through SetProperty, which compares old and new values,
 * writes the field and then calls OnPropertyChanged with the name of the calling property, so
 * bound views refresh only on real changes.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace ZenriDex.ViewModels.Devices
{
    /// <summary>
    /// Has no change notification, so values changed after the screen reads them are not pushed to
    /// it.
    /// </summary>
    public class SelectGroupPageModel
    {
        public string GroupId { get; set; }
        public string GroupName { get; set; }
        public Xamarin.Forms.ImageSource GroupImage { get; set; }
        public Xamarin.Forms.ImageSource CheckedIcon { get; set; }
        public bool CheckIconVisibility { get; set; }
        public Xamarin.Forms.Color TextColor { get; set; }
    }

    public class DeviceGroupModel : INotifyPropertyChanged
    {
        #region INotifyPropertyChanged implementation

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Returns false and raises nothing when the value is equal; for example, setting
        /// DeviceName to the same text twice raises one event, not two. The property name comes
        /// from the calling setter.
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
            // With no subscriber the event is skipped rather than invoked on null.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #region Private properties

        private string deviceId;
        private string deviceName;
        private Xamarin.Forms.ImageSource deviceImage;
        private Xamarin.Forms.ImageSource checkedIcon;
        private bool checkIconVisibility;
        private Xamarin.Forms.Color textColor;

        #endregion

        #region Public accesors

        public string DeviceId
        {
            get { return deviceId; }
            set
            {
                SetProperty(ref deviceId, value);
            }
        }

        public string DeviceName
        {
            get { return deviceName; }
            set
            {
                SetProperty(ref deviceName, value);
            }
        }

        public Xamarin.Forms.ImageSource DeviceImage
        {
            get { return deviceImage; }
            set
            {
                SetProperty(ref deviceImage, value);
            }
        }

        public Xamarin.Forms.ImageSource CheckedIcon
        {
            get { return checkedIcon; }
            set
            {
                SetProperty(ref checkedIcon, value);
            }
        }

        public bool CheckIconVisibility
        {
            get { return checkIconVisibility; }
            set { SetProperty(ref checkIconVisibility, value); }
        }

        public Xamarin.Forms.Color TextColor
        {
            get { return textColor; }
            set
            {
                SetProperty(ref textColor, value);
            }
        }

        #endregion
    }

}
