/*
 * Shows a bottom sheet popup that hosts a caller-supplied content view, and lets the caller await
 * the user's choice as a task. DisplayBottomSheet creates the shared static completion source and
 * points the view model's SelectedAction at CloseAndSetResult. It then sets the content and shows
 * the popup. The task completes with the chosen value, or with null when the cancellation token
 * fires, the transparent area is tapped, the sheet is dragged down far enough or another sheet is
 * displayed. The completion source is shared by all instances and is replaced on every call.
 */
using ZenriDex.Controls.BottomSheetControl.BottomSheetContentPresenter.Views;
using ZenriDex.Helper;
using Rg.Plugins.Popup.Pages;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static ZenriDex.Helper.PopupHelper;

namespace ZenriDex.Controls.BottomSheetControl
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BottomSheetControl : PopupPage
    {
        //To await the future callback
        private static TaskCompletionSource<object> completionSource;
        /// <summary>
        /// Holds the content's TranslationY when a pan starts, so running offsets are added to
        /// where the drag began.
        /// </summary>
        double y;

        public BottomSheetControl(BottomSheetControlViewModel bottomSheetControlViewModel)
        {
            InitializeComponent();

            BindingContext = bottomSheetControlViewModel;
        }

        private void SetContent(ContentView contentView)
        {
            popupContent.Content = contentView;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Hosted content that implements IBottomSheetControlPageLifeCycle is told when the
            // page appears.
            if(popupContent.Content is IBottomSheetControlPageLifeCycle iBottomSheetControlPageLifeCycle)
            {
                iBottomSheetControlPageLifeCycle.PopupPageOnAppearing(this, EventArgs.Empty);
            }
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            if(popupContent.Content is IBottomSheetControlPageLifeCycle iBottomSheetControlPageLifeCycle)
            {
                iBottomSheetControlPageLifeCycle.PopupPageOnDisappearing(this, EventArgs.Empty);
            }
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            // Layout passes with no real size are ignored.
            if (height <= 0 || width <= 0)
            {
                return;
            }

            var maxHeightBasedOnDevice = Device.Idiom == TargetIdiom.Phone ? 300 : 400;

            // Only picker and toggle-list content is capped. If it is taller than the cap, the
            // frame height becomes half the page height or the cap, whichever is larger. For
            // example, a 700-high phone page gives max(350, 300) = 350.
            if (popupContent.Content is PickerPresenter || popupContent.Content is ToggleableItemsPresenter)
            {
                if (popupContent.Height > maxHeightBasedOnDevice)
                {
                    popupFrame.HeightRequest = Math.Max(height * 0.5, maxHeightBasedOnDevice);
                }
            }
        }

        public static async Task<object> DisplayBottomSheet(IBottomSheetControl bottomSheetControl, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken))
        {
            _ = ((App)Application.Current).MainPage.Navigation;

            //new task for future result
            completionSource?.TrySetResult(null);
            completionSource = new TaskCompletionSource<object>();
            var source = completionSource;
            System.Threading.CancellationTokenRegistration registration = default(System.Threading.CancellationTokenRegistration);

            // A registered token closes the popup and completes the task with null when it is
            // cancelled.
            if (cancellationToken != System.Threading.CancellationToken.None)
            {
                registration = cancellationToken.Register(() =>
                {
                    CloseAndSetResult(null);
                });
            }

            BottomSheetControl bottomSheetControlPopupPage = new BottomSheetControl(bottomSheetControl.ViewModel);
            ContentView contentView = (ContentView)bottomSheetControl;
            // The view model calls this action to close the sheet and return its chosen value.
            bottomSheetControl.ViewModel.SelectedAction = CloseAndSetResult;

            if (contentView != null)
            {
                bottomSheetControlPopupPage.SetContent(contentView);
                await PopupHelper.ShowPopup(bottomSheetControlPopupPage);
            }

            //await the future result
            var result = await source.Task;
            registration.Dispose();
            return result;
        }

        /// <summary>
        /// Fraction of the content height that must stay visible for the sheet to snap back rather
        /// than close.
        /// </summary>
        const float topSpace = 0.85f;
        void DragInOutPanGestureRecognizer(object sender, PanUpdatedEventArgs e)
        {
            var popupContent = sender as ContentView;

            switch (e.StatusType)
            {
                case GestureStatus.Started:
                    y = popupContent.Content.TranslationY;
                    break;

                case GestureStatus.Running:
                    double total = y + e.TotalY;
                    // Only downward offsets are applied, so the sheet never moves above its
                    // resting position.
                    if (total >= 0)
                        popupContent.Content.TranslationY = total;
                    break;

                case GestureStatus.Completed:
                    y = popupContent.Content.TranslationY;

                    double condition = popupContent.Content.Height * topSpace;

                    // For example, with height 400 and y 70, 330 <= 340 closes the sheet. With y
                    // 50, 350 > 340 animates it back to 0 over 250 ms.
                    if (popupContent.Content.Height - y <= condition)
                    {
                        TapInTransparentAreaGestureRecognizer(this, null);
                    }
                    else
                    {
                        popupContent.Content.TranslateTo(popupContent.Content.X, 0, 250, easing: Easing.CubicInOut);
                    }
                    break;
            }
        }

        private void TapInTransparentAreaGestureRecognizer(object sender, EventArgs e)
        {
            // Completes with null before closing. If a result was already set, TrySetResult does
            // nothing.
            completionSource?.TrySetResult(null);
            PopupHelper.ClosePopup<BottomSheetControl>();
        }

        static async void CloseAndSetResult(object bottomSheetModel)
        {
            // Waits for the close to finish before setting the result, so the awaiting caller
            // resumes only after the popup is gone.
            await PopupHelper.ClosePopup<BottomSheetControl>();

            completionSource?.TrySetResult(bottomSheetModel);
        }
    }
}
