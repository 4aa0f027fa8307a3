/*
 * Keeps tap commands on a swipe view's content toggled while a swipe runs. SwipeStarted inverts
 * CanExecuteCommand on each DALROFENEnableToggleCommand bound to a TapGestureRecognizer on
 * Content. SwipeEnded inverts it back about 100 ms later on the main thread. Both handlers share a
 * generation counter and a pending flag, so a swipe that starts before that delayed restore
 * cancels it instead of flipping again.
 */
using ZenriDex.Controls;
using System.Threading.Tasks;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.CommunityToolkit.Helpers;
using Xamarin.Forms;
using Rg.Plugins.Popup.Extensions;

namespace ZenriDex.Controls
{
    public class DALROFENSwipeView : SwipeView, Xamarin.Forms.ISwipeViewController
    {
        public DALROFENSwipeView():base()
        {
            SwipeStarted += DALROFENSwipeView_SwipeStarted;
            SwipeEnded += DALROFENSwipeView_SwipeEnded;
        }
        public static readonly BindableProperty IsOpenProperty =
           BindableProperty.Create("IsOpen", typeof(bool), typeof(DALROFENSwipeView), null, BindingMode.OneWay);
        public bool IsOpen
        {
            get => (bool)GetValue(IsOpenProperty);
            set => SetValue(IsOpenProperty, value);
        }

        /// <summary>
        /// Counts swipe starts; a delayed restore compares it with the value captured at swipe end
        /// to tell whether another swipe began in between.
        /// </summary>
        private int swipeGeneration;
        private bool restorePending;

        private void DALROFENSwipeView_SwipeStarted(object sender, SwipeStartedEventArgs e)
        {
            swipeGeneration++;
            // A restore is still waiting, so the flag is already inverted, and skipping the flip
            // keeps it that way. Example: start (flip), end, start within 100 ms (no flip), end,
            // then a single restore 100 ms later.
            if (restorePending)
            {
                restorePending = false;
                return;
            }
            foreach (var gestureItem in Content.GestureRecognizers)
            {
                var gestureTap = gestureItem as Xamarin.Forms.TapGestureRecognizer;
                if (gestureTap != null)
                {
                    var gestureTapCommand = gestureTap.Command as DALROFENEnableToggleCommand;
                    if (gestureTapCommand != null)
                    {
                        gestureTapCommand.CanExecuteCommand = !gestureTapCommand.CanExecuteCommand;
                    }
                }
            }

        }

        private void DALROFENSwipeView_SwipeEnded(object sender, SwipeEndedEventArgs e)
        {
            var generation = swipeGeneration;
            restorePending = true;
            Task.Run(() => {
                System.Threading.Thread.Sleep(100);
                Device.BeginInvokeOnMainThread(() => {
                    // The older callback from the example sees a changed generation and does
                    // nothing, so only the newest pending restore ever flips the flag back.
                    if (generation != swipeGeneration || !restorePending)
                        return;
                    restorePending = false;
                    foreach (var gestureItem in Content.GestureRecognizers)
                    {
                        var gestureTap = gestureItem as Xamarin.Forms.TapGestureRecognizer;
                        if (gestureTap != null)
                        {
                            var gestureTapCommand = gestureTap.Command as DALROFENEnableToggleCommand;
                            if (gestureTapCommand != null)
                            {
                                gestureTapCommand.CanExecuteCommand = !gestureTapCommand.CanExecuteCommand;
                            }
                        }
                    }
                });
            });

            
        }

        
    }
}
