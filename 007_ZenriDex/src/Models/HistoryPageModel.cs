/*
 * One history list row: a device text and a gagent_ts value kept as a string, shown as the row's Text and Time.
 */
using Xamarin.Forms;
using Newtonsoft.Json;
using ZenriDex.Models.Responses;
using ZenriDex.Views;
namespace ZenriDex.Models
{
    public class HistoryPageModel
    {

        public string deviceText { get; set; }
        public string gagent_ts { get; set; }
        public string Text => deviceText;
        public string Time => gagent_ts;
    }

}
