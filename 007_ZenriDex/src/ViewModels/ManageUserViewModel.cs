/*
 * The users of the active gateway, grouped into owner, users and pending invitations. The list
 * is loaded on activation (getUserList) and rebuilt on every USER_LIST_CHANGED. Tapping a user
 * who is not the owner (or the iOS delete action) asks for confirmation and removes the user
 * (disinvite).
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Forms;
using ZenriDex.Data.User;
using ZenriDex.Helper;
using ZenriDex.Models.Responses;
using ZenriDex.PlatformInterfaces;

namespace ZenriDex.ViewModels
{
    public class ManageUserViewModel : ViewModelBase
    {
        readonly IUserService userService;
        readonly ILogger logger;

        /// <summary>
        /// SetUsers replaces this collection as a whole instead of editing it, so the view rebinds
        /// to the new groups each time.
        /// </summary>
        ObservableCollection<ManageUserGroup> groupOfUser;
        ManageUserItem selectedItem;

        public ManageUserViewModel()
        {
            userService = DependencyService.Get<IUserService>();
            logger = DependencyService.Get<ILogManager>().GetLog();
        }

        public ObservableCollection<ManageUserGroup> GroupOfUser
        {
            get { return groupOfUser; }
            set { SetProperty(ref groupOfUser, value); }
        }

        public ManageUserItem SelectedItem
        {
            get { return selectedItem; }
            set
            {
                // The selection is cleared again at once, so a row never stays highlighted and the
                // same row can be tapped again. The nested set with null is stopped by the value
                // != null check. An owner row is deselected but does nothing else.
                if (SetProperty(ref selectedItem, value) && value != null)
                {
                    SelectedItem = null;
                    if (value.removeUserIconVisibility)
                        RemoveUserAsync(value);
                }
            }
        }

        /// <summary>
        /// The subscription is made before the first fetch, so list changes published while the
        /// fetch runs also reach SetUsers. If the fetch throws, the error is only logged and the
        /// previous groups stay shown.
        /// </summary>
        public override async void OnViewModelActiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelActiveAsync(sender, eventArgs);
            MessagingCenter.Subscribe<object, GetUserListResponse>(this, Constants.Messages.USER_LIST_CHANGED, (s, list) => SetUsers(list));
            try
            {
                SetUsers(await userService.GetUserServiceAsync());
            }
            catch (Exception e)
            {
                logger.Error("Exception: " + e.Message, LogsToWrite.ViewmodeLogs, nameof(OnViewModelActiveAsync));
            }
        }

        public override void OnViewModelInactiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelInactiveAsync(sender, eventArgs);
            // The handler is removed on deactivation, so an inactive page no longer rebuilds its
            // list on USER_LIST_CHANGED.
            MessagingCenter.Unsubscribe<object, GetUserListResponse>(this, Constants.Messages.USER_LIST_CHANGED);
        }

        /// <summary>
        /// The iOS delete context action; its CommandParameter is the row.
        /// </summary>
        public void RemoveUser(MenuItem menuItem)
        {
            // A null parameter or an object of any other type is ignored.
            if (menuItem.CommandParameter is ManageUserItem user)
                RemoveUserAsync(user);
        }

        /// <summary>
        /// Nothing is sent unless the user confirms the dialog, whose message ends with the user's
        /// display name. The method is async void, so its try block is what catches a failed call.
        /// </summary>
        async void RemoveUserAsync(ManageUserItem user)
        {
            if (!await Helper.Helper.ShowConfirmDialog(Helper.Helper.GetLocalizedString("delete"), Helper.Helper.GetLocalizedString("delete_user_dialog_message") + "\n" + user.displayname,
                Helper.Helper.GetLocalizedString("delete"), Helper.Helper.GetLocalizedString("cancel"), true))
                return;

            DisplayIndicator(Helper.Helper.GetLocalizedString("indicator_message"));
            try
            {
                // The user is removed by username. This method shows a toast or an alert but does
                // not edit GroupOfUser itself.
                var response = await userService.DisInviteUser(user.username);
                HideIndicator();
                if (string.Equals(response?.status, "ok"))
                    Helper.Helper.ShowToast(Helper.Helper.GetLocalizedString("user_disinvited"));
                else
                    Helper.Helper.showAlert(Helper.Helper.GetLocalizedString("add_user_error_title"), Helper.Helper.GetLocalizedString("add_user_erro_message"), Helper.Helper.GetLocalizedString("add_user_dialog_ok"));
            }
            catch (Exception e)
            {
                logger.Error("Exception: " + e.Message, LogsToWrite.ViewmodeLogs, nameof(RemoveUserAsync));
                HideIndicator();
                Helper.Helper.showAlert(Helper.Helper.GetLocalizedString("add_user_error_title"), Helper.Helper.GetLocalizedString("add_user_erro_message"), Helper.Helper.GetLocalizedString("add_user_dialog_ok"));
            }
        }

        /// <summary>
        /// Builds the groups in the fixed order owner, user, pending. "user" takes every level
        /// other than owner and pending, including null. For example, levels owner, admin, pending
        /// and null give owner [owner], user [admin, null], pending [pending]. Empty groups are
        /// dropped, so a null list yields no groups.
        /// </summary>
        void SetUsers(GetUserListResponse list)
        {
            var groups = new List<ManageUserGroup>();
            foreach (var level in new[] { "owner", "user", "pending" })
            {
                var group = new ManageUserGroup { UserCategory = Helper.Helper.GetLocalizedString(level, level) };
                foreach (var user in (list?.data ?? new List<UserListData>()).Where(u => (level == "user") ? u.level != "owner" && u.level != "pending" : u.level == level))
                    group.Add(new ManageUserItem(user));
                if (group.Count > 0)
                    groups.Add(group);
            }
            // The property is set on the main thread because SetUsers is reached both from the
            // fetch and from the message handler.
            Device.BeginInvokeOnMainThread(() => GroupOfUser = new ObservableCollection<ManageUserGroup>(groups));
        }
    }

    /// <summary>
    /// One section of the user list. UserCategory is its localized header.
    /// </summary>
    public class ManageUserGroup : ObservableCollection<ManageUserItem>
    {
        public string UserCategory { get; set; }
    }

    /// <summary>
    /// A user row: the user's data plus what the row shows.
    /// </summary>
    public class ManageUserItem : UserListData
    {
        public ManageUserItem(UserListData user)
        {
            id = user.id;
            level = user.level;
            name = user.name;
            username = user.username;
            emails = user.emails;
            city = user.city;
            country = user.country;
            // Example: name "Ann" with username "ann1" shows "Ann" with "ann1" as the address. An
            // empty name shows "ann1" with no address line.
            displayname = string.IsNullOrEmpty(user.name) ? user.username : user.name;
            address = string.IsNullOrEmpty(user.name) ? null : user.username;
            addressvisibility = address != null;
            // Owners get the settings icon and are never removable. Every other level gets the
            // remove icon, and SelectedItem checks that flag before removing.
            groupimage = Helper.Helper.GetSvgImageSource(user.level == "owner" ? "settings.svg" : "remove_user.svg");
            removeUserIconVisibility = user.level != "owner";
        }

        public string displayname { get; }
        public string address { get; }
        public bool addressvisibility { get; }
        public ImageSource groupimage { get; }
        public bool removeUserIconVisibility { get; }
    }
}
