/*
 * Loads the Brivalia dark palette from XAML, whose own keys outrank those in the merged light
 * dictionary.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.ThemeResources
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BrivaliaDarkModeResources : ResourceDictionary
    {
        public BrivaliaDarkModeResources()
        {
            InitializeComponent();
        }
    }
}
