/*
 * Loads the compiled XAML dictionary of shared theme colours and icon file names.
 */
using Xamarin.Forms.Xaml;

namespace ZenriDex.ThemeResources
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BaseThemeResources
    {
        public BaseThemeResources()
        {
            InitializeComponent();
        }
    }
}
