/*
 * Login message naming the channel, sent first on each opened socket.
 */
namespace ZalsaTor.Widget.Backend.Requests
{
    public class LoginRequest : BaseRequest
    {
        public LoginRequest() : base("login")
        {
        }

        public string Channel { get; set; }
    }
}
