/*
 * Plays a video: the constructor binds a view model built from the URL and title, and each
 * appearance broadcasts the URL as "Play" and activates that view model, which disappearing
 * deactivates.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZenriDex.ViewModels;

namespace ZenriDex.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class PlayVideoPage : ContentPage
	{
		/// <summary>
		/// Kept so every appearance can resend the same URL.
		/// </summary>
		private string videoUrl;

		public PlayVideoPage (string videoUrl, string title)
		{
			InitializeComponent ();
            this.videoUrl = videoUrl;
            this.BindingContext = new PlayVideoViewModel(videoUrl, title);
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();

            // Sent on each appearance, with this page as sender.
            MessagingCenter.Send<object, string>(this, "Play", videoUrl);

			((PlayVideoViewModel)this.BindingContext).OnViewModelActiveAsync(this, System.EventArgs.Empty);
		}

		/// <summary>
		/// The cast assumes BindingContext is still the constructor's view model.
		/// </summary>
		protected override void OnDisappearing()
		{
			base.OnDisappearing();

            ((PlayVideoViewModel)this.BindingContext).OnViewModelInactiveAsync(this, System.EventArgs.Empty);
        }
	}
}
