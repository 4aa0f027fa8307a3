/*
 * Plain holder for a category's icon image source, id and name, with no logic and no change
 * notification.
 */
using Xamarin.Forms;

namespace ZenriDex.ViewModels.Devices.Tuya.IR
{
    public class CategoryViewModel
    {
        public ImageSource Icon { get; set; }
        public string Id { get; set; }
        public string Name { get; set; }

        public CategoryViewModel()
        {
        }
    }
}
