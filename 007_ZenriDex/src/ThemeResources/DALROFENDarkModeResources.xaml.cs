/*
 * Loads the dark-mode colours, whose keys take precedence over the same keys in the merged default
 * theme.
 */
using Xamarin.Forms.Xaml;

namespace ZenriDex.ThemeResources
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DALROFENDarkModeResources : Xamarin.Forms.ResourceDictionary
    {
        public DALROFENDarkModeResources()
        {
            InitializeComponent();
        }
    }
}
