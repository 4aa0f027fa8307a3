/*
 * Shows the signed-in user's account details. Each time the page becomes active, the email, name,
 * given name and family name are copied from the login response held in the app state into a new
 * MyAccountModel. The page therefore shows that response's values and expects a login response
 * with user data to be present.
 */
using ZenriDex.Models.Responses;
using System;
using Xamarin.Forms;

namespace ZenriDex.ViewModels.Settings
{
    public class MyAccountPageViewModel : ViewModelBase
    {
        INavigation navigation;
        public MyAccountPageViewModel(INavigation navigation)
        {
            this.navigation = navigation;
        }

        public override void OnViewModelActiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelActiveAsync(sender, eventArgs);
            SetMyAccountPageUi();
        }

        public override void OnViewModelInactiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelInactiveAsync(sender, eventArgs);
        }

        private void SetMyAccountPageUi()
        {
            LoginResponse model = ((App)Application.Current).State.GetLoginResponse;

            MyaccountModel = new MyAccountModel()
            {
                email = model.data.user.email,
                name = model.data.user.name,
                family_name = model.data.user.family_name,
                given_name = model.data.user.given_name
            };
        }

        #region UI Properties
        MyAccountModel myAccountModel;
        public MyAccountModel MyaccountModel { get { return myAccountModel; } set { SetProperty(ref myAccountModel, value); } }
        #endregion

    }

    /// <summary>
    /// Plain holder for the four account strings, named like the login response's user fields.
    /// </summary>
    public class MyAccountModel
    {
        public string email { get; set; }
        public string name { get; set; }
        public string given_name { get; set; }
        public string family_name { get; set; }
    }
}
