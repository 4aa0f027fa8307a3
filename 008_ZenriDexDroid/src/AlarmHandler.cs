/*
 * Receives local notification broadcasts and, when the intent carries extras, shows its title and
 * message through the shared AndroidNotificationManager, creating a new one if none exists.
 */
using Android.Content;
using ZenriDex.Droid.Lib.GeoFence;

[BroadcastReceiver(Enabled = true, Label = "Local Notifications Broadcast Receiver")]
public class AlarmHandler : BroadcastReceiver
{
    public override void OnReceive(Context context, Intent intent)
    {
        if (intent?.Extras != null)
        {
            string title = intent.GetStringExtra("title");
            string message = intent.GetStringExtra("message");
            (AndroidNotificationManager.Instance ?? new AndroidNotificationManager()).Show(title, message);
        }
    }
}
