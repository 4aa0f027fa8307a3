/*
 * Backs a tappable device-history row: it holds a device ID and title, supplies two SVG icons, and
 * on tap opens DeviceHistoryPage for that device.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace ZenriDex.Views.UserControls.ClusterSupport.DeviceHistoryControl
{
    public class DeviceHistoryControlModel : ControlModelBase
    {
        public string Title { get; }
        public ICommand OnHistoryTappedCommand { get; }

        /// <summary>
        /// Calls the SVG helper on every read; nothing is cached here.
        /// </summary>
        public ImageSource HistoryIconSource
        {
            get
            {
                return ZenriDex.Helper.Helper.GetSvgImageSource("device_history.svg", "{StaticResource color_section_header_dark}");
            }
        }

        public ImageSource ArrowIconSource
        {
            get
            {
                return ZenriDex.Helper.Helper.GetSvgImageSource("list_arrowright_white.svg", "{StaticResource color_section_header_dark}");
            }
        }

        public DeviceHistoryControlModel(string deviceId, string title)
        {
            DeviceID = deviceId;
            Title = title;

            // No can-execute check is given, so every tap runs OnHistoryTapped.
            OnHistoryTappedCommand = new Command(OnHistoryTapped);
        }

        void OnHistoryTapped(object obj)
        {
            // Passes the constructor's DeviceID and Title unchecked to the new page.
            ZenriDex.Helper.Helper.NavigatePage(new Views.Devices.DeviceHistoryPage(DeviceID, Title));
        }
    }
}
