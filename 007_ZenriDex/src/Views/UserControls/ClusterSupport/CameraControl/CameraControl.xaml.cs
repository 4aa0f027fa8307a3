/*
 * Wraps a cluster id and endpoint in a model that becomes the control's binding context and
 * exposes a watch-stream command. Running the command hands the model to the supplied listener, so
 * the listener learns which cluster and endpoint the tapped camera belongs to.
 */
using System.Windows.Input;
using Xamarin.Forms;

namespace ZenriDex.Views.UserControls.ClusterSupport.CameraControl
{
    public partial class CameraControl : StackLayout
    {
        public CameraControl(ICameraControlStateChangedListener cameraControlStateChangedListener, string clusterId, string endpoint)
        {
            // The model is assigned before InitializeComponent, so bindings created while the XAML
            // loads already find WatchStreamCommand, ClusterId and Endpoint on it.
            this.BindingContext = new CameraControlModel(cameraControlStateChangedListener, clusterId, endpoint);
            InitializeComponent();
        }
    }

    public class CameraControlModel
    {
        private ICommand watchStreamCommand;

        private ICameraControlStateChangedListener cameraControlStateChangedListener;

        public CameraControlModel(ICameraControlStateChangedListener cameraControlStateChangedListener, string clusterId, string endpoint)
        {
            this.cameraControlStateChangedListener = cameraControlStateChangedListener;
            this.watchStreamCommand = new Command(OnWatchStreamButtonClicked);
            this.ClusterId = clusterId;
            this.Endpoint = endpoint;
        }

        public ICommand WatchStreamCommand => watchStreamCommand;
        public string ClusterId { get; set; }
        public string Endpoint { get; set; }

        private void OnWatchStreamButtonClicked(object obj)
        {
            // The model is passed as both arguments, and the command parameter is ignored.
            cameraControlStateChangedListener.OnCameraStreamButtonClicked(this, this);
        }
    }
}
