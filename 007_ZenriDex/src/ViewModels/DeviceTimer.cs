/*
 * A restartable timer on the UI thread: after Start, callback runs every interval (once when
 * autoReset is false) until Stop.
 */
using System;
using Xamarin.Forms;

namespace ZenriDex.ViewModels
{
    public class DeviceTimer
    {
        private readonly Action callback;
        private readonly TimeSpan interval;
        private readonly bool autoReset;
        /// <summary>
        /// Each Start increments run, and a timer callback compares its captured value with it, so
        /// a loop left over from before a Stop and Start ends instead of running beside the new
        /// one.
        /// </summary>
        private int run;

        public DeviceTimer(Action callback, TimeSpan interval, bool autoReset, bool start)
        {
            this.callback = callback;
            this.interval = interval;
            this.autoReset = autoReset;
            if (start)
            {
                Start();
            }
        }

        public bool IsRunning { get; private set; }

        public void Start()
        {
            if (IsRunning)
            {
                return;
            }
            IsRunning = true;
            // Example: Start sets run to 1, Stop, then Start sets it to 2 before the first tick;
            // the old loop sees 1 != 2 and returns false.
            int thisRun = ++run;
            Device.StartTimer(interval, () =>
            {
                if (!IsRunning || thisRun != run)
                {
                    return false;
                }
                if (!autoReset)
                {
                    // A one-shot timer is cleared before the callback, so the callback can call
                    // Start to arm a new run.
                    IsRunning = false;
                }
                callback();
                // False ends the Device.StartTimer repetition; a Stop or restart made inside the
                // callback is honoured here.
                return IsRunning && thisRun == run;
            });
        }

        public void Stop()
        {
            IsRunning = false;
        }
    }
}
