/*
 * Holds the address for a web page view and raises change notification whenever it is replaced.
 */
namespace ZenriDex.ViewModels.General
{
    public class DALROFENWebPageViewModel : ViewModelBase
    {
        string webPageURL;
        public DALROFENWebPageViewModel(string webPageURL)
        {
            this.webPageURL = webPageURL;
        }

        public string WebPageURL { get { return webPageURL; } set { SetProperty(ref webPageURL, value); } }
    }
}
