/*
 * Holds the text for one label control. Setting LabelText goes through SetProperty, so a
 * LabelControl bound to this model shows each new value.
 */
namespace ZenriDex.Views.UserControls.ClusterSupport.LabelControl
{
    /// <summary>
    /// LabelControlModel
    /// </summary>
    public class LabelControlModel : ControlModelBase
    {

        private string labelText;
        /// <summary>
        /// Initializes a new instance of the <see cref="LabelControlModel"/> class.
        /// </summary>
        /// <param name="labelText">LabelText</param>
        public LabelControlModel(string labelText)
        {
            // Unlike other control models, this one passes no cluster id or endpoint to its base.
            // Its only state is the text.
            LabelText = labelText;
        }
        /// <summary>
        /// Gets or sets the label text.
        /// </summary>
        public string LabelText
        {
            get => labelText;
            set => SetProperty(ref labelText, value);
        }
    }
}
