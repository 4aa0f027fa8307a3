/*
 * Builds the luminance row from an Incap lookup: if key "0000" is present, its value goes through
 * ComputeLuminance; otherwise the value label shows an empty string. The result feeds a new
 * LuminanceControlModel used as the binding context.
 */
using Rg.Plugins.Popup.Services;
using ZenriDex;
using ZenriDex.Data;
using ZenriDex.Helper;
using ZenriDex.Models.Responses;
using ZenriDex.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.UserControls.ClusterSupport.LuminanceControl
{
  public partial class LuminanceControl : StackLayout
  {
    public LuminanceControl(ILuminanceClickedListener luminanceClickedListener, string endpoint, string clusterId, Incap incap)
    {
      string luminance = "";

      if (incap.ContainsKey("0000"))
      {
        luminance = Helper.Helper.ComputeLuminance(incap["0000"].ToString());
      }

      // Set before InitializeComponent so the XAML bindings resolve against this model as they are
      // created.
      BindingContext = new LuminanceControlModel(luminanceClickedListener, endpoint, clusterId, luminance);

      InitializeComponent();
    }
  }
}
