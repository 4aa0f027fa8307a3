/*
 * Builds the default palette by merging in the base theme's entries first, then loading this
 * dictionary's own XAML colours.
 */
using Xamarin.Forms.Xaml;

namespace ZenriDex.ThemeResources
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DALROFENDefaultThemeResources : Xamarin.Forms.ResourceDictionary
    {
        public DALROFENDefaultThemeResources()
        {
            ResourceDictionaryExtension.Merge(this, new BaseThemeResources());

            InitializeComponent();
        }
    }
}
