/*
 * Fills the Obrobex light palette: the shared base theme entries are copied in, then its XAML
 * entries load.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.ThemeResources
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ObrobexResources : ResourceDictionary
    {
        public ObrobexResources()
        {
            this.Merge(new BaseThemeResources());
            InitializeComponent();
        }
    }
}
