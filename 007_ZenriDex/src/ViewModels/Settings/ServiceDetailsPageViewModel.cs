/*
 * Shows one service's details: the constructor copies the icon, title, text and link of a
 * ServicesModel, and MoreInfoCommand opens that link in an external browser.
 */
using System.Windows.Input;
using ZenriDex.Helper;
using Xamarin.Forms;

namespace ZenriDex.ViewModels.Settings
{
    public class ServiceDetailsPageViewModel : ViewModelBaseFody
    {
        public ServiceDetailsPageViewModel(ServicesModel servicesModel)
        {
            Icon = servicesModel.Icon;
            Title = servicesModel.Title;
            Text = servicesModel.Text;
            // Values are read once here, so later changes to the source model do not reach this
            // view model.
            Link = servicesModel.Link;

            MoreInfoCommand = new Command(OnMoreInfoClicked);
        }

        public ImageSource Icon
        {
            get;
            set;
        }

        public string Title { get; set; }

        public string Text { get; set; }

        public string Link { get; set; }

        public ICommand MoreInfoCommand { get; }

        void OnMoreInfoClicked(object obj)
        {
            Helper.Helper.LaunchExternalBrowser(Link);
        }
    }
}
