/*
 * Onboarding screen of template D listing entries, each with a title, description and icon. The
 * base receives null, false and null for its other values.
 */
using static ZenriDex.Helper.Constants;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace ZenriDex.Models.Configuration
{
    public class LoginScreenModelD : LoginScreenModel
    {
        public LoginScreenModelD(int pageID, string Title, EntryDList[] entries) : base(pageID, Title, null, false, null, Template.D)
        {
            // entries must not be null. ToList copies the array, so later changes to the array
            // don't reach ListEntries.
            this.ListEntries = entries.ToList();
        }
        
        private List<EntryDList> listEntries;

        public List<EntryDList> ListEntries
        {
            get => this.listEntries;
            set => SetProperty(ref listEntries, value);
        }
    }

    public class EntryDList
    {
        public string Title { get; set; } = null;

        public string Description { get; set; } = null;

        public ImageSource IconSource { get; set; }

    }
}
