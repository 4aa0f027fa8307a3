/*
 * Observable group of Gateway items labelled by HubCategory; adding or removing gateways notifies
 * bound views, but changing HubCategory does not.
 */
using Xamarin.Forms;
using Newtonsoft.Json;
using System.Collections.ObjectModel;
using ZenriDex.ViewModels;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using ZenriDex.Models.Responses;


namespace ZenriDex.Models
{
    public class HubViewModel : ObservableCollection<ZenriDex.Models.Responses.Gateway>
    {
        public string HubCategory { get; set; }
    }
}
