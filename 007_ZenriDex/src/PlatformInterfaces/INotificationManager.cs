/*
 * Platform service that receives the local notification an intent carried (title and message).
 */
namespace ZenriDex.PlatformInterfaces
{
    public interface INotificationManager
    {
        void ReceiveNotification(string title, string message);
    }
}
