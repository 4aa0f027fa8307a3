/*
 * Onboarding screen of template B with a title, a description and a GIF source string. The base
 * receives false and null for its remaining values.
 */
using static ZenriDex.Helper.Constants;
using Xamarin.Forms;

namespace ZenriDex.Models.Configuration
{
    public class LoginScreenModelB : LoginScreenModel
    {
        public LoginScreenModelB(int pageID, string Title, string Description, string gifSource) : base(pageID, Title, Description, false, null, Template.B)
        {
            this.GifSource = gifSource;
        }

        private string gifSource;
        public string GifSource 
        {
            get => this.gifSource; 
            set => SetProperty(ref gifSource, value);

        }
    }
}
