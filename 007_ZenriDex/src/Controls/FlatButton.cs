/*
 * An empty Button subclass that adds nothing; only its distinct type differs.
 */
using Xamarin.Forms;

namespace ZenriDex.Controls
{
    public class FlatButton : Button
    {
        public FlatButton()
        {
        }
    }
}
