/*
 * Fills the licenses list each time the page becomes active, using the assembly names reported by
 * the platform's IAppAssembly service. Each name is split on commas, and its first two parts are
 * trimmed and joined as name@version followed by " [MIT]". The rows are sorted by that text and
 * then published through ListOfLib.
 */
using ZenriDex.PlatformInterfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace ZenriDex.ViewModels.Settings
{
    public class LicensePageViewModel : ViewModelBase
    {
        INavigation navigation;
        public LicensePageViewModel(INavigation navigation)
        {
            this.navigation = navigation;
        }

        public override void OnViewModelActiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelActiveAsync(sender, eventArgs);
            SetLicensePage();
        }

        public override void OnViewModelInactiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelInactiveAsync(sender, eventArgs);
        }

        private void SetLicensePage()
        {
            List<LicensePageModel> listOfLibNameAndVer = new List<LicensePageModel>();
            var getListOfLib = DependencyService.Get<IAppAssembly>().GetAssemblyName();

            foreach (string item in getListOfLib)
            {
                string[] res = item.Split(',');

                listOfLibNameAndVer.Add(new LicensePageModel()
                {
                    LibNameAndVer = FormatLibName(res[0].Trim(), res[1].Trim())
                });
            }
            List<LicensePageModel> orderedList = listOfLibNameAndVer.OrderBy(x => x.LibNameAndVer).ToList();

            // A new list is assigned on every activation, so the bound property gets a fresh
            // reference each time.
            ListOfLib = new List<LicensePageModel>(orderedList);
        }

        string FormatLibName(string libName, string libVer)
        {
            var formatedName = "" + string.Format("{0}@", libName);
            return formatedName + string.Format("{0} [MIT]", libVer);
        }

        #region UI Properties
        LicensePageModel selectedItem;
        public LicensePageModel SelectedItem
        {
            get { return selectedItem; }
            set
            {
                if (selectedItem != value)
                {
                    SetProperty(ref selectedItem, value);
                }
            }
        }

        List<LicensePageModel> listOfLib;
        public List<LicensePageModel> ListOfLib { get { return listOfLib; } set { SetProperty(ref listOfLib, value); } }
        #endregion
    }
}
