/*
 * An empty MasterDetailPage subclass that adds nothing; only its distinct type differs.
 */
using Xamarin.Forms;

namespace ZenriDex.Controls
{
    public class WelriDor : MasterDetailPage
    {
        public WelriDor()
        {
    
        }
    }
}
