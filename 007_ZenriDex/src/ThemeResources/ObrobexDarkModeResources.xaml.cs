/*
 * Loads the Obrobex dark palette from XAML, whose own keys outrank those in the merged light
 * dictionary.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.ThemeResources
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ObrobexDarkModeResources : ResourceDictionary
    {
        public ObrobexDarkModeResources()
        {
            InitializeComponent();
        }
    }
}
