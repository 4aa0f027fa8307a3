/*
 * Dispatches user broadcasts by their info node. userAdd, userInvite and userRemove are each
 * deserialized to their own response type and passed to the matching user service update method.
 * No gateway check is made, so every message with one of these values is claimed. The async entry
 * point serializes a broadcast object to JSON and runs the same switch.
 */
using ZenriDex.Data.User;
using ZenriDex.Manager;
using ZenriDex.Models.Responses;
using Xamarin.Forms;

namespace ZenriDex.Data.Filters.Impl
{
    public class UserInfoFilter : IBroadcastMessageFilter, IBroadcastFilter
    {
        private readonly IUserService userService;
        private readonly IServiceFormatter serviceFormatter;

        public UserInfoFilter()
        {
            userService = DependencyService.Get<IUserService>();
            serviceFormatter = DependencyService.Get<IServiceFormatter>();
        }


        public System.Threading.Tasks.Task<bool> HandleBroadcastAsync(IBroadcast broadcast) => System.Threading.Tasks.Task.FromResult(InterceptMessage(Newtonsoft.Json.JsonConvert.SerializeObject(broadcast)));

        public bool InterceptMessage(string message)
        {
            bool isHandled = false;
            var info = serviceFormatter.ReadNodeValue(message, "info");
            // A null or unrecognised info value falls to default, and the method returns false
            // without deserializing.
            switch (info)
            {
                case "userAdd":
                    {
                        // Each case deserializes into a different response type, so the message
                        // body must fit the type chosen by its info value.
                        var userAddResponse = serviceFormatter.Deserialize<UserAddResponse>(message);
                        userService.UserAddUpdate(userAddResponse);
                        isHandled = true;
                    }
                    break;

                case "userInvite":
                    {
                        var userInviteResponse = serviceFormatter.Deserialize<UserInviteResponse>(message);
                        userService.UserInviteUpdate(userInviteResponse);
                        isHandled = true;
                    }
                    break;

                case "userRemove":
                    {
                        var userRemoveResponse = serviceFormatter.Deserialize<UserRemoveResponse>(message);
                        userService.UserRemoveUpdate(userRemoveResponse);
                        isHandled = true;
                    }
                    break;

                default:
                    break;
            }
            return isHandled;
        }
    }
}
