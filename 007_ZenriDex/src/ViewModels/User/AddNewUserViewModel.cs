/*
 * Backs the screen that invites a new user by email. The InviteUser command checks that Username
 * is a valid address, then starts the invite on a background task that shows a busy indicator and
 * calls the user service. On a status of exactly "ok", a toast is shown and the page is popped.
 * Any other status or an exception shows an error alert instead, and the indicator is hidden again
 * whether the call succeeds, fails or throws.
 */
using ZenriDex.Data.User;
using ZenriDex.Helper;
using ZenriDex.Models;
using ZenriDex.PlatformInterfaces;
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace ZenriDex.ViewModels.User
{
    public class AddNewUserViewModel : ViewModelBase
    {
        INavigation navigation;

        CancellationTokenSource cancelSrc;
        IUserService userService;

        ILogger logger;

        public AddNewUserViewModel(INavigation navigation)
        {
            this.navigation = navigation;
            userService = DependencyService.Get<IUserService>();
            logger = DependencyService.Get<ILogManager>().GetLog("/Users/developer/Documents/Development/DALROFEN/zenridex/ZalsaTor/ViewModels/User/AddNewUserViewModel.cs");

            InviteUser = new Command(OnInviteUser);

            // Starts empty rather than null so the Length check in OnInviteUser works before
            // anything is typed.
            Username = string.Empty;
        }

        void OnInviteUser(object obj)
        {
            if ((Username.Length > 0) && Helper.Helper.IsValidEmail(Username))
                AddUserRequest(Username);
            else
                Helper.Helper.showAlert(Helper.Helper.GetLocalizedString("add_user_invalid_email_title"), Helper.Helper.GetLocalizedString("add_user_invalid_email_message"), Helper.Helper.GetLocalizedString("add_user_dialog_ok"));
        }

        void AddUserRequest(string email)
        {
            // Task.Run returns at once, so the command does not wait for the request; work that
            // must run on the main thread is posted there explicitly below.
            Task.Run(async () =>
            {
                try
                {
                    DisplayIndicator(Helper.Helper.GetLocalizedString("indicator_message"));
                    var responseResult = (await userService.InviteUser(email));
                    if (string.Equals(responseResult.status, "ok"))
                    {
                        Helper.Helper.ShowToast(Helper.Helper.GetLocalizedString("add_user_email_sent"), Constants.TOAST_DURATION, Helper.Helper.GetLocalizedString("add_user_dialog_ok"));
                        // The pop is posted to the main thread because this code runs on a thread
                        // pool thread.
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            navigation.PopAsync();
                        });
                    }
                    else
                    {
                        Helper.Helper.showAlert(Helper.Helper.GetLocalizedString("add_user_error_title"), Helper.Helper.GetLocalizedString("add_user_erro_message"), Helper.Helper.GetLocalizedString("add_user_dialog_ok"));
                    }
                    HideIndicator();
                }
                catch (Exception e)
                {
                    // Only the exception message is logged, tagged with the view-model log
                    // category and this method's name.
                    logger.Error("Exception: " + e.Message, LogsToWrite.ViewmodeLogs, nameof(AddUserRequest));
                    HideIndicator();
                    Helper.Helper.showAlert(Helper.Helper.GetLocalizedString("add_user_error_title"), Helper.Helper.GetLocalizedString("add_user_erro_message"), Helper.Helper.GetLocalizedString("add_user_dialog_ok"));
                }
            });
        }

        #region User Interface Properties and Commands
        public ICommand InviteUser { get; set; }

        string username;
        public string Username { get { return username; } set { SetProperty(ref username, value); } }
        #endregion
    }
}
