/*
 * Code-behind for the user list page: the constructor installs a ManageUserViewModel as binding
 * context, and the appear and disappear overrides forward to its active and inactive handlers.
 * Each row's ViewCell raises OnBindingContextChanged when its data arrives. On iOS that adds a
 * delete context action for every user except the owner. Clicking the action reaches OnDelete,
 * which passes the menu item to the view model's RemoveUser.
 */
using System;
using ZenriDex.Models.Responses;
using ZenriDex.ViewModels;
using Xamarin.Forms;
using ZenriDex.Helper;

using Xamarin.Forms.Xaml;
namespace ZenriDex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ManageUsersPage : ContentPage
    {
        /// <summary>
        /// Initializes a new instance of the ManageUsersPage
        /// </summary>
        public ManageUsersPage()
        {
            InitializeComponent();
            // OnAppearing, OnDisappearing and OnDelete cast this back to ManageUserViewModel, so
            // replacing it with another type breaks them.
            BindingContext = new ManageUserViewModel();
        }

        /// <summary>
        /// A ViewModel support method invoked when the view appears.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();

            (BindingContext as ManageUserViewModel).OnViewModelActiveAsync(this, EventArgs.Empty);
        }

        /// <summary>
        /// A ViewModel support method invoked when the view disappears.
        /// </summary>
        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            (BindingContext as ManageUserViewModel).OnViewModelInactiveAsync(this, EventArgs.Empty);
        }

        public void OnDelete(object sender, EventArgs e)
        {
            // The sender is the menu item built in OnBindingContextChanged, and its
            // CommandParameter carries that row's user data.
            var menuItem = (MenuItem)sender;

            var viewModel = BindingContext as ManageUserViewModel;

            viewModel.RemoveUser(menuItem);
        }

        void OnBindingContextChanged(object sender, EventArgs e)
        {
            base.OnBindingContextChanged();

            if (BindingContext == null)
            {
                return;
            }

            if (Device.RuntimePlatform == Device.iOS)
            {
                var viewCell = (ViewCell)sender;

                var user = viewCell.BindingContext as UserListData;

                // Clearing first keeps a reused cell from keeping an earlier row's delete item, so
                // owner rows end up with no actions.
                viewCell.ContextActions.Clear();

                if (user != null)
                {
                    if (user.level.Equals("owner"))
                    {
                        return;
                    }

                    var menuDelBtn = new MenuItem { Text = global::ZenriDex.Helper.Helper.GetLocalizedString("delete"), IsDestructive = true };

                    menuDelBtn.SetBinding(MenuItem.CommandParameterProperty, new Binding ("."));

                    menuDelBtn.Clicked += OnDelete;

                    viewCell.ContextActions.Add(menuDelBtn);
                }
            }
        }
    }
}
