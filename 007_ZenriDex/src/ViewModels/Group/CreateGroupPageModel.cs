/*
 * Holds a group's name and image while it is being created.
 */
using Xamarin.Forms;


namespace ZenriDex.ViewModels.Group
{
    public class CreateGroupPageModel
    {
        public string Name { get; set; }

        public ImageSource GroupImage { get; set; }
    }
}
