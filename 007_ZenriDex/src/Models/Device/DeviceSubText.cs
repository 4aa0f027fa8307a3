/*
 * Describes one subtext line of a device row: a tinted icon, a formatted text and the attribute
 * aggregate it displays.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace ZenriDex.Models.Device
{
    public class DeviceSubtext : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public ImageSource tintedImage { get; set; }

        private FormattedString _text;

        public FormattedString text
        {
            get => _text;
            set => SetProperty(ref _text, value);
        }

        public DeviceListSecondryAttributesValue SecondryAttributesValue { get; set; }

        /// <summary>
        /// Returns false and raises nothing when object.Equals finds the value unchanged. Only text
        /// uses it, so changes to tintedImage and SecondryAttributesValue are not announced.
        /// </summary>
        protected bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            if (Equals(storage, value))
                return false;

            storage = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
