/*
 * Code-behind that fills this dictionary with remote-button frame styles, label styles and two
 * colours from its compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.Devices.Tuya.IR
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class IRRemoteControlResourceDictionary : ResourceDictionary
    {
        public IRRemoteControlResourceDictionary()
        {
            // Loads the XAML entries into this dictionary; the label styles need
            // FontAwesomeFontFamily, which this dictionary does not define, to resolve from an
            // enclosing resource scope.
            InitializeComponent();
        }
    }
}
