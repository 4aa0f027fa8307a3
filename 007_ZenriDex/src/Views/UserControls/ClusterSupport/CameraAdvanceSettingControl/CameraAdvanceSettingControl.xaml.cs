/*
 * Provides the tappable advanced-settings list entry for a camera device and the model behind it.
 * The view takes the model as its binding context, so the frame's tap recognizer in the markup
 * runs the model's command. That command opens the advanced settings page with the device id,
 * title and endpoint list held by the model.
 */
using System.Collections.Generic;
using System.Windows.Input;
using ZenriDex.Controls;
using ZenriDex.Helper;
using ZenriDex.Views.Devices;
using ZenriDex.Models.Responses;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.UserControls.ClusterSupport.CameraAdvanceSettingControl
{
    public partial class CameraAdvanceSettingControl : Xamarin.Forms.StackLayout
    {
        public CameraAdvanceSettingControl(CameraAdvanceSettingControlModel cameraAdvanceSettingControlModel)
        {
            InitializeComponent();
            // Set after InitializeComponent so that the markup's binding to
            // OnAdvanceSettingTappedCommand resolves against this model.
            BindingContext = cameraAdvanceSettingControlModel;
        }
    }

    public class CameraAdvanceSettingControlModel : ControlModelBase
    {
        public ICommand OnAdvanceSettingTappedCommand { get; }
        public string Title { get; }

        public IList<Endpoint> Endpoints { get; set; }
        public ImageSource ArrowIconSource => Helper.Helper.GetSvgImageSource("list_arrowright_white.svg", "");

        public CameraAdvanceSettingControlModel(string deviceId, string gatewayId, string title, IList<Endpoint> endpoints) : base("C38A", null, deviceId, gatewayId)
        {
            DeviceID = deviceId;
            GatewayID = gatewayId;
            Title = title;
            Endpoints = endpoints;

            // Created once here and exposed through a getter-only property, so the binding always
            // sees the same command instance.
            OnAdvanceSettingTappedCommand = new Command(OnAdvanceSettingTapped);
        }

        private void OnAdvanceSettingTapped()
        {
            // Endpoints is read at tap time, so a list assigned after construction is the one
            // passed to the page.
            Helper.Helper.NavigatePage(new CameraAdvanceSettingsPage(DeviceID, Title, Endpoints));
        }
    }
}
