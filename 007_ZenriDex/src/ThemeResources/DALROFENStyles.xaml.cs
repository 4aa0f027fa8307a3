/*
 * Binds the ahead-of-time compiled DALROFENStyles.xaml markup to this ResourceDictionary subclass.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.ThemeResources
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DALROFENStyles : ResourceDictionary
    {
        public DALROFENStyles()
        {
            // Fills the dictionary from the markup; until this runs, it holds no styles.
            InitializeComponent();
        }
    }
}
