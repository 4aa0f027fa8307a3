/*
 * Backs the control's bindings. LuminanceValue feeds the value label through SetProperty, and
 * OnLuminanceTappedCommand, built once in the constructor, forwards each tap to the listener.
 */
using static ZenriDex.Helper.Helper;

namespace ZenriDex.Views.UserControls.ClusterSupport.LuminanceControl
{
  public class LuminanceControlModel : ControlModelBase
  {
    private ILuminanceClickedListener luminanceClickedListener;

    /// <summary>
    /// Assigned only in the constructor and exposed read-only, so the tap binding always sees the
    /// same command.
    /// </summary>
    private System.Windows.Input.ICommand onLuminanceTappedCommand;
    public System.Windows.Input.ICommand OnLuminanceTappedCommand
    {
      get
      {
        return onLuminanceTappedCommand;
      }
    }

    private string luminanceValue;
    public string LuminanceValue
    {
      get
      {
        return luminanceValue;
      }
      set
      {
        SetProperty(ref luminanceValue, value);
      }
    }

    public LuminanceControlModel(ILuminanceClickedListener luminanceClickedListener, string endpoint, string clusterId, string luminanceValue) : base(clusterId, endpoint)
    {
      this.LuminanceValue = luminanceValue;
      this.luminanceClickedListener = luminanceClickedListener;
      this.onLuminanceTappedCommand = new Xamarin.Forms.Command(OnLuminanceTapped);
    }

    private void OnLuminanceTapped(object obj)
    {
      // The model is passed as both arguments; a null listener given to the constructor would
      // throw here on the first tap.
      this.luminanceClickedListener.OnLuminanceGridClicked(this, this);
    }

  }
}
