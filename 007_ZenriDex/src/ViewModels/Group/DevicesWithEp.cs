/*
 * Represents one device endpoint in a selectable list. It raises PropertyChanged when its colour
 * or selected state changes, so bound views redraw; the other properties are plain and notify
 * nothing.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace ZenriDex.ViewModels.Group
{
    public class DevicesWithEp : INotifyPropertyChanged
    {
        private string selectedColor;
        private bool selected;
        public event PropertyChangedEventHandler PropertyChanged;
        public string endpoint { get; set; }
        public string deviceId { get; set; }
        public string deviceName { get; set; }
        public string endpointName { get; set; }
        public ImageSource deviceIcon { get; set; }

        public string SelectedColor
        {
            get { return selectedColor; }
            set
            {
                selectedColor = value;
                OnPropertyChanged("SelectedColor");
            }
        }

        public bool Selected
        {
            get { return selected; }
            set
            {
                selected = value;
                OnPropertyChanged("Selected");
            }
        }

        /// <summary>
        /// CallerMemberName fills in the caller's property name when none is passed, though both
        /// setters pass it explicitly; the null check skips raising the event when nothing is
        /// subscribed.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberNameAttribute]string propertyName = null)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
