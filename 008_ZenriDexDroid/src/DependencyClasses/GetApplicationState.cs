/*
 * Tells the shared code whether the app is in the foreground, from the process importance Android
 * reports.
 */
using Android.App;
using ZenriDex.PlatformInterfaces;

namespace ZenriDex.Droid.DependencyClasses
{
    public class GetApplicationState : IGetApplicationState
    {
        public ApplicationState GetState()
        {
            var processInfo = new ActivityManager.RunningAppProcessInfo();
            ActivityManager.GetMyMemoryState(processInfo);
            return processInfo.Importance == Importance.Foreground ? ApplicationState.Active : ApplicationState.Background;
        }
    }
}
