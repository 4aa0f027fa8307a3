/*
 * Keeps the current gateway's user list in App State.UserList and changes it through websocket
 * requests and server-pushed updates. Request methods send an action message with the
 * websocket_duration timeout, and they log and then rethrow any failure. Overloads without a
 * gateway id use State.CurrentGatewayId. Every change to the cached list is written back to state
 * and broadcast with USER_LIST_CHANGED through MessagingCenter, whether it comes from a fetch, a
 * successful disinvite or a push handler. Push handlers act only when a list is cached and its
 * gatewayId matches the update's.
 */
using ZenriDex.Data.Exceptions;
using ZenriDex.Helper;
using ZenriDex.PlatformInterfaces;
using ZenriDex.Models.Requests;
using ZenriDex.Models.Responses;
using PCLAppConfig;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

[assembly: Xamarin.Forms.Dependency(typeof(ZenriDex.Data.User.UserService))]
namespace ZenriDex.Data.User
{
    /// <summary>
    /// The assembly attribute registers this class with DependencyService. All the shared list
    /// state lives in App State, not in this object.
    /// </summary>
    public class UserService : IUserService
    {
        private ILogger logger;
        public UserService()
        {
            logger = DependencyService.Get<ILogManager>().GetLog("/Users/developer/Documents/Development/DALROFEN/zenridex/ZalsaTor/Data/User/UserService.cs");
        }
        public async Task<GetUserListResponse> GetUserServiceAsync()
        {
            return await GetUserServiceAsync(((App)Xamarin.Forms.Application.Current).State.CurrentGatewayId);
        }

        /// <summary>
        /// The list is fetched only when none is cached, and then whatever is in state is returned.
        /// A cached list from another gateway is returned unchanged.
        /// </summary>
        public async Task<GetUserListResponse> GetUserState()
        {
            if (((App)Xamarin.Forms.Application.Current).State.UserList == null)
            {
                await GetUserServiceAsync(((App)Xamarin.Forms.Application.Current).State.CurrentGatewayId);
            }
            return ((App)Application.Current).State.UserList;
        }

        /// <summary>
        /// The cached list is replaced by the server's reply. On failure the cached list is left as
        /// it was.
        /// </summary>
        public async Task<GetUserListResponse> GetUserServiceAsync(string gatewayId)
        {
            GetUserListRequest getUserListRequest = new GetUserListRequest
            {
                action = "getUserList",
                gatewayId = gatewayId
            };

            // int.Parse throws if websocket_duration is missing or not numeric, before any message
            // is sent.
            WebSocketOperation webSocketOperation = new WebSocketOperation(getUserListRequest, int.Parse(ConfigurationManager.AppSettings["websocket_duration"]));
            try
            {
                GetUserListResponse userListResponse = await App.WebsocketManager.SendMessageAsync<GetUserListResponse>(webSocketOperation);

                ((App)Application.Current).State.UserList = userListResponse;
                // The broadcast comes after the state write, so subscribers that read
                // State.UserList see the new list.
                MessagingCenter.Send<object, GetUserListResponse>(this, Constants.Messages.USER_LIST_CHANGED, userListResponse);
                return userListResponse;

            }
            catch (Exception ex)
            {
                logger.Error("Exception: " + ex.ToString(), LogsToWrite.DataLogs, "GetUserServiceAsync");
                throw;
            }
        }

        public async Task<DisInviteResponse> DisInviteUser(string name)
        {
            return await DisInviteUser(((App)Xamarin.Forms.Application.Current).State.CurrentGatewayId, name);
        }

        public async Task<DisInviteResponse> DisInviteUser(string currentGatewayId, string username)
        {
            DisInviteUserRequest disInviteUserRequest = new DisInviteUserRequest
            {
                gatewayId = currentGatewayId,
                action = "disinvite",
                username = username
            };

            WebSocketOperation webSocketOperation = new WebSocketOperation(disInviteUserRequest, int.Parse(ConfigurationManager.AppSettings["websocket_duration"]));
            try
            {
                DisInviteResponse disInviteResponse = await App.WebsocketManager.SendMessageAsync<DisInviteResponse>(webSocketOperation);

                // Only a status of exactly "ok" removes the user locally; any other status is
                // returned without touching the cache.
                if (disInviteResponse.status.Equals("ok"))
                {
                    UserDisInvited(username);
                }
                return disInviteResponse;

            }
            catch (Exception ex)
            {
                logger.Error("Exception: " + ex.ToString(), LogsToWrite.DataLogs, "DisInviteUser");
                throw;
            }
        }

        public async Task<InviteUserResponse> InviteUser(string name)
        {
            return await InviteUser(((App)Xamarin.Forms.Application.Current).State.CurrentGatewayId, name);
        }

        public async Task<InviteUserResponse> InviteUser(string currentGatewayId, string username)
        {
            InviteUserRequest inviteUserRequest = new InviteUserRequest
            {
                gatewayId = currentGatewayId,
                action = "invite",
                username = username
            };
            WebSocketOperation webSocketOperation = new WebSocketOperation(inviteUserRequest, int.Parse(ConfigurationManager.AppSettings["websocket_duration"]));
            try
            {
                // Inviting leaves the cache unchanged; a pending entry is added only through
                // UserInviteUpdate.
                return await App.WebsocketManager.SendMessageAsync<InviteUserResponse>(webSocketOperation);
            }
            catch (Exception ex)
            {
                logger.Error("Exception: " + ex.ToString(), LogsToWrite.DataLogs, "InviteUser");
                throw;
            }
        }

        /// <summary>
        /// This method expects State.UserList to be loaded, since it reads data without a null
        /// check, and it does not compare gateway ids. Only the first entry with a matching
        /// username is removed, and the list is broadcast even when nothing matched.
        /// </summary>
        public void UserDisInvited(string username)
        {
            GetUserListResponse currentUserListResponse = ((App)Application.Current).State.UserList;
            UserListData userListData = currentUserListResponse.data.FirstOrDefault(i => i.username == username);
            if (userListData is object)
            {
                currentUserListResponse.data.Remove(userListData);
            }
            ((App)Application.Current).State.UserList = currentUserListResponse;
            MessagingCenter.Send<object, GetUserListResponse>(this, Constants.Messages.USER_LIST_CHANGED, currentUserListResponse);
        }

        public void UserAddUpdate(UserAddResponse useraddResponse)
        {
            GetUserListResponse currentUserListResponse = ((App)Application.Current).State.UserList;
            
            // The update is ignored when no list is cached or the cached list belongs to a
            // different gateway.
            if(currentUserListResponse != null && string.Equals(currentUserListResponse.gatewayId, useraddResponse.gatewayId))
            {
                // An entry with the same username is updated field by field in place, keeping the
                // same object in the list; otherwise the pushed data object itself is appended.
                // Example: with cached users a and b, a push for b overwrites b and leaves two
                // entries, while a push for c makes three.
                UserListData userListData = currentUserListResponse.data.FirstOrDefault(i => i.username == useraddResponse.data.username);
                if (userListData is object)
                {
                    userListData.city = useraddResponse.data.city;
                    userListData.country = useraddResponse.data.country;
                    userListData.created = useraddResponse.data.created;
                    userListData.gender = useraddResponse.data.gender;
                    userListData.id = useraddResponse.data.id;
                    userListData.level = useraddResponse.data.level;
                    userListData.name = useraddResponse.data.name;
                    userListData.phone = useraddResponse.data.phone;
                    userListData.region = useraddResponse.data.region;
                    userListData.username = useraddResponse.data.username;
                    userListData.gateways = useraddResponse.data.gateways;
                    userListData.token = useraddResponse.data.token;
                }
                else
                {
                    currentUserListResponse.data.Add(useraddResponse.data);
                }

                ((App)Application.Current).State.UserList = currentUserListResponse;
                MessagingCenter.Send<object, GetUserListResponse>(this, Constants.Messages.USER_LIST_CHANGED, currentUserListResponse);
            }
        }

        public void UserInviteUpdate(UserInviteResponse inviteResponse)
        {
            GetUserListResponse currentUserListResponse = ((App)Application.Current).State.UserList;
            if (currentUserListResponse != null && string.Equals(currentUserListResponse.gatewayId, inviteResponse.gatewayId))
            {
                // The placeholder entry has level "pending" and only its username set. There is no
                // duplicate check, so two invite pushes for one username add two entries.
                UserListData userListData = new UserListData();
                userListData.level = "pending";
                userListData.username =  inviteResponse.data.username;
                currentUserListResponse.data.Add(userListData);

                ((App)Application.Current).State.UserList = currentUserListResponse;
                MessagingCenter.Send<object, GetUserListResponse>(this, Constants.Messages.USER_LIST_CHANGED, currentUserListResponse);
            }
        }

        /// <summary>
        /// remove the user and refresh the list
        /// </summary>
        /// <param name="removeUser">a remove response that contains the gateway and user details</param>
        public void UserRemoveUpdate(UserRemoveResponse removeUser)
        {
            GetUserListResponse currentUserListResponse = ((App)Application.Current).State.UserList;
            // Like UserDisInvited, this removes only the first entry with a matching username and
            // still broadcasts when none matched.
            if (currentUserListResponse != null && string.Equals(currentUserListResponse.gatewayId, removeUser.gatewayId))
            {
                UserListData userListData = currentUserListResponse.data.FirstOrDefault(i => i.username == removeUser.data.username);

                if (userListData is object)
                {
                    currentUserListResponse.data.Remove(userListData);
                }
               ((App)Application.Current).State.UserList = currentUserListResponse;
                MessagingCenter.Send<object, GetUserListResponse>(this, Constants.Messages.USER_LIST_CHANGED, currentUserListResponse);
            }

        }
    }
}
