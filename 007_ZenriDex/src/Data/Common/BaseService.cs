/*
 * Copies App.WebsocketManager into a public field at construction, so later reassignments of it go
 * unseen.
 */
using Xamarin.Forms;

namespace ZenriDex.Data.Common
{
    public abstract class BaseService : IBaseService
    {
        public IWebSocketOperationManager webSocket;

        public BaseService()
        {
            webSocket = App.WebsocketManager;
        }
    }
}
