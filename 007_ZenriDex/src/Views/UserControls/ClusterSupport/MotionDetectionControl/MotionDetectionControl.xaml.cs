/*
 * Builds the motion settings card from its XAML layout and gives it a MotionDetectionModel, built
 * from the four constructor arguments, that every binding and tap command reads.
 */
using ZenriDex.Models.Responses;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.UserControls.ClusterSupport.MotionDetectionControl
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MotionDetectionControl : StackLayout
    {
        public MotionDetectionControl(
            string deviceId,
            Outcap outcap,
            string endpoint,
            string clusterId)
        {
            InitializeComponent();
            // Each card builds its own model, so two cards never share state.
            BindingContext = new MotionDetectionModel(deviceId, outcap, endpoint, clusterId);
        }
    }
}
