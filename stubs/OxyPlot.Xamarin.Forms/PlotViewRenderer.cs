// Stand-in for OxyPlot.Xamarin.Forms.Platform.Android (the Android renderer's Init), kept with PlotView
// in this assembly: there is no native renderer to register here.
namespace OxyPlot.Xamarin.Forms.Platform.Android
{
    public static class PlotViewRenderer
    {
        public static void Init()
        {
        }
    }
}
