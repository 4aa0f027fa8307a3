/*
 * Declares user listing, invitation and removal for the current or a named gateway, plus update
 * methods that take add, invite and remove responses.
 */
using System.Threading.Tasks;
using ZenriDex.Models.Responses;

namespace ZenriDex.Data.User
{
    public interface IUserService
    {
        Task<GetUserListResponse> GetUserServiceAsync();
        Task<GetUserListResponse> GetUserServiceAsync(string gatewayId);
        Task<DisInviteResponse> DisInviteUser(string username);
        Task<DisInviteResponse> DisInviteUser(string gatewayId, string username);
        Task<InviteUserResponse> InviteUser(string username);
        Task<InviteUserResponse> InviteUser(string gatewayId, string username);
        /// <summary>
        /// Takes only a username, unlike the three update methods below, which each take a whole
        /// response object.
        /// </summary>
        void UserDisInvited(string username);
        void UserAddUpdate(UserAddResponse useraddResponse);
        void UserInviteUpdate(UserInviteResponse inviteResponse);
        void UserRemoveUpdate(UserRemoveResponse removeUser);
        // user service
        Task<GetUserListResponse> GetUserState();
    }
}
