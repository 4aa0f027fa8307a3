/*
 * Invites a user to the active gateway by e-mail (AddScreenViewModel.OnAddUser opens it).
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZenriDex.ViewModels.User;

namespace ZenriDex.Views.User
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddNewUser : ContentPage
    {
        public AddNewUser()
        {
            InitializeComponent();
            BindingContext = new AddNewUserViewModel(Navigation);
        }
    }
}
