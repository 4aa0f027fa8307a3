/*
 * Loads the dark-mode colours, whose keys take precedence over the same keys in the merged default
 * theme.
 */
namespace ZenriDex.ThemeResources
{
    public partial class DALROFENDarkModeResources : Xamarin.Forms.ResourceDictionary
    {
        public DALROFENDarkModeResources()
        {
            InitializeComponent();
        }
    }
}
