/*
 * Two plain data rows for lists. DevicesWithMulEp pairs one endpoint (its id and name) with the
 * owning device's id, name, type and dalrofenId, and ModeList pairs a mode's display name with its
 * value. Both implement INotifyPropertyChanged, but their auto-properties never raise it, so
 * values should be set before the object is bound.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace ZenriDex.ViewModels
{
    public class DevicesWithMulEp : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public string endpoint
        {
            get; set;
        }
        public string endpointName
        {
            get; set;
        }
        public string deviceId
        {
            get; set;
        }
        public string deviceName
        {
            get;set;
        }

        public string deviceType
        {
            get;set;
        }
        public string dalrofenId
        {
            get; set;
        }
        /// <summary>
        /// True for the entry that stands for the device itself rather than for one of its
        /// endpoints.
        /// </summary>
        public bool IsRootEntryValid
        {
            get; set;
        }
        public ImageSource DeviceImageSource
        {
            get; set;
        }
        public bool CheckIconVisibility
        {
            get; set;
        }
        public Color TextColor
        {
            get; set;
        }

       

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

    }


    /// <summary>
    /// modeName is the text shown; modeValue is the value kept alongside it.
    /// </summary>
    public class ModeList  : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        public string modeName
        {
            get; set;
        }
        public string modeValue
        {
            get; set;
        }


        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
