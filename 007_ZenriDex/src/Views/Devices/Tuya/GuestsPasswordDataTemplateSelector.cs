/*
 * Picks the data template for each item of a guest password list. Guest passwords in the
 * Uninitialized, Cancelling or Deleted phase get the template without delete. Otherwise,
 * AddNewGuestsPasswordPageModel items get the add template and everything else gets the list
 * template.
 */
using ZenriDex.ViewModels.Devices.Tuya;
using Xamarin.Forms;

namespace ZenriDex.Views.Devices.Tuya
{
    public class GuestsPasswordDataTemplateSelector : DataTemplateSelector
    {
        public DataTemplate GuestsPasswordListTemplate { get; set; }
        public DataTemplate GuestsPasswordWithNoDeleteTemplate { get; set; }
        public DataTemplate AddGuestsPasswordTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            var addNewGuestsPwdPage = item as AddNewGuestsPasswordPageModel;
            var itemObj = item as GuestPasswordPageModel;
            if (itemObj != null)
            {
                // A guest password in any other phase falls through to the final check below.
                if (itemObj.Phase == GuestPasswordPageModel.GuestPasswordPhase.Uninitialized || 
                    itemObj.Phase == GuestPasswordPageModel.GuestPasswordPhase.Cancelling ||
                    itemObj.Phase == GuestPasswordPageModel.GuestPasswordPhase.Deleted)
                {
                    return GuestsPasswordWithNoDeleteTemplate;
                }
            }

            // Null or unrecognized items get the list template.
            return addNewGuestsPwdPage == null ? GuestsPasswordListTemplate : AddGuestsPasswordTemplate;
        }
    }
}
