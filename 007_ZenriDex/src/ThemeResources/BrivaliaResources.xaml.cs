/*
 * Fills the Brivalia light palette: the shared base theme entries are copied in, then its XAML
 * entries load.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.ThemeResources
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BrivaliaResources : ResourceDictionary
    {
        public BrivaliaResources()
        {
            this.Merge(new BaseThemeResources());
            InitializeComponent();
        }
    }
}
