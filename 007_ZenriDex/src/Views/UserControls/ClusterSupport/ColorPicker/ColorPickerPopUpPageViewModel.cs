/*
 * The colour wheel popup of a colour light's endpoint: it opens on the light's current colour, the
 * colour under the finger shows in the colour frame, and Done moves the light to the colour let go
 * on (move to colour, "07": CIE x and y in 1/65536) and closes the popup.
 */
using System;
using System.Windows.Input;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using ZenriDex.Data.Device;
using ZenriDex.Helper;
using ZenriDex.ViewModels;

namespace ZenriDex.Views.UserControls.ClusterSupport.ColorPicker
{
    public class ColorPickerPopUpPageViewModel : ViewModelBase
    {
        readonly string deviceId;
        readonly string endpoint;
        /// <summary>
        /// The device service is resolved once, when the view model is built.
        /// </summary>
        readonly IDeviceService deviceService = DependencyService.Get<IDeviceService>();

        public ColorPickerPopUpPageViewModel(string deviceId, string endpoint)
        {
            this.deviceId = deviceId;
            this.endpoint = endpoint;
            DoneClickCommand = new Command(OnDoneClick);
        }

        public ICommand DoneClickCommand { get; }

        /// <summary>
        /// Set on activation from the light's current colour; it is left at its default when the
        /// light reports no colour.
        /// </summary>
        Color currentTemplateColor;
        public Color CurrentTemplateColor
        {
            get { return currentTemplateColor; }
            set { SetProperty(ref currentTemplateColor, value); }
        }

        /// <summary>
        /// Bound from the wheel. It stays at Color.Default until the user touches a colour.
        /// </summary>
        Color selectedTemplateColor;
        public Color SelectedTemplateColor
        {
            get { return selectedTemplateColor; }
            set { SetProperty(ref selectedTemplateColor, value); }
        }

        public override void OnViewModelActiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelActiveAsync(sender, eventArgs);
            // The endpoint's ColorControl incap is read from the cached device. The current colour
            // is derived only when both attributes are present; otherwise the frame keeps its
            // previous value.
            var incap = Helper.Helper.TryGetIncap(deviceService.GetDevice(deviceId), deviceId, endpoint, ClusterIds.ColorControl);
            if (incap != null && incap.ContainsKey("0003") && incap.ContainsKey("0004"))
            {
                Helper.Helper.GetColorInXY(incap, out var xNominator, out var yNominator, out var zNominator, out var xDenominator, out var yDenominator, out var zDenominator, out var xWideScale, out var yWideScale);
                CurrentTemplateColor = Helper.Helper.ConvertXYToColor(xNominator, yNominator, zNominator, xDenominator, yDenominator, zDenominator, xWideScale, yWideScale);
            }
        }

        async void OnDoneClick()
        {
            // When nothing was picked, Done sends no command and only closes the popup.
            if (!SelectedTemplateColor.IsDefault)
            {
                // sRGB to CIE xy (D65, Wide RGB gamut), the inverse of Helper.ConvertXYToColor.
                double r = Linear(SelectedTemplateColor.R), g = Linear(SelectedTemplateColor.G), b = Linear(SelectedTemplateColor.B);
                // The colour channels are in 0..1 after Linear, so X, Y and Z are in roughly
                // 0..1.06.
                double X = r * 0.664511 + g * 0.154324 + b * 0.162028;
                double Y = r * 0.283881 + g * 0.668433 + b * 0.047685;
                double Z = r * 0.000088 + g * 0.072310 + b * 0.986039;
                double sum = X + Y + Z;
                // X and Y are normalised by the sum to chromaticity and scaled to 0..65535. Black
                // gives a sum of 0 and is sent as 0,0 instead of dividing by zero. White (r=g=b=1)
                // gives a sum of about 3.0393, so x is about 21149 and y about 21563.
                int x = sum <= 0 ? 0 : (int)Math.Round(X / sum * 65535), y = sum <= 0 ? 0 : (int)Math.Round(Y / sum * 65535);
                try
                {
                    // Both values go out as four hex digits each, joined by a comma, as the
                    // command's argument.
                    await deviceService.SendActionCommand(deviceId, endpoint, ClusterIds.ColorControl, "07", $"{Helper.Helper.GetHexFromInt(x, 4)},{Helper.Helper.GetHexFromInt(y, 4)}");
                }
                catch (Exception e)
                {
                    // A failed send is logged and shown as a toast, and the popup still closes
                    // below.
                    Helper.Helper.Log($"ColorPickerPopUpPageViewModel: {e.Message}");
                    Helper.Helper.ShowToast(Helper.Helper.GetLocalizedString("on_service_error"));
                }
            }
            // The popup is popped in every case: after a send, after a failure, or when nothing
            // was picked.
            await PopupNavigation.Instance.PopAsync();
        }

        /// <summary>
        /// The sRGB transfer curve is undone here. A channel of 0.5 becomes about 0.214, and values
        /// up to 0.04045 are scaled linearly.
        /// </summary>
        static double Linear(double value) => value > 0.04045 ? Math.Pow((value + 0.055) / 1.055, 2.4) : value / 12.92;
    }
}
