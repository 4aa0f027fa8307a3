/*
 * Contract for applying parsed hub broadcasts to shared app state, covering event history, rules,
 * gateway mode and the user list.
 */
using ZenriDex.Models.Responses;
namespace ZenriDex.BroadCasts
{
    public interface IROCBroadCasts
    {
        #region Methods
        void UpdateAttribute(AttributeBroadCast response);

        void UpdateRule(GetRulesResponse response);

        void UpdateMode(AttributeBroadCast response);

        void UpdateAddUser(UserAddResponse response);

        void UpdateInvitedUser(UserInviteResponse response);

        void UpdateRemoveUser(UserRemoveResponse response);
        #endregion
    }
}
