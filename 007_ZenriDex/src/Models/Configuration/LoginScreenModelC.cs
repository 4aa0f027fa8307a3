/*
 * Onboarding screen of template C showing a title and a list of text lines. The base receives
 * null, false and null for its other values.
 */
using static ZenriDex.Helper.Constants;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace ZenriDex.Models.Configuration
{
    public class LoginScreenModelC : LoginScreenModel
    {
        public LoginScreenModelC(int pageID, string Title, string[] titles) : base(pageID, Title, null, false, null, Template.C)
        {
            // titles must not be null. ToList copies the array into a new list.
            this.Texts = titles.ToList();
        }

        private List<string> texts;

        public List<string> Texts 
        {
            get => this.texts;
            set => SetProperty(ref texts, value);
        }
    }
}
