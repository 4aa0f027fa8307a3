/*
 * Builds the colour-choice popup, whose controls bind to its BindingContext.
 */
namespace ZenriDex.Views.Rule
{
    public partial class SetColorPopupPage
    {
        public SetColorPopupPage()
        {
            // Loads the XAML controls; required before any binding can work.
            InitializeComponent();
        }
    }
}
