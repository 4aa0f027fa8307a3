using ZenriDex.Views.Rooms;
using Xamarin.Forms;

namespace ZenriDex.Views.Homes
{
    public partial class CreateHomesPage : ContentPage, IGetRoomModelParentPage
    {
        public CreateHomesPage()
        {
            InitializeComponent();
        }
    }
}
