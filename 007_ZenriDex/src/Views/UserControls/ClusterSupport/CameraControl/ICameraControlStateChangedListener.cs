/*
 * Callback for a camera control's stream button click, passing the sender and its model.
 */
namespace ZenriDex.Views.UserControls.ClusterSupport.CameraControl
{
    public interface ICameraControlStateChangedListener
    {
        void OnCameraStreamButtonClicked(object sender, CameraControlModel cameraControlModel);
    }
}
