/*
 * Content page built from compiled XAML that sets its background image whenever it appears.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZenriDex.Helper;

namespace ZenriDex.Views
{
	[global::Xamarin.Forms.Xaml.XamlCompilationAttribute (global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
	public partial class MasterPage : global::Xamarin.Forms.ContentPage
	{
		public MasterPage ()
		{
			this.InitializeComponent();
		}

        protected override void OnAppearing()
        {
            // The image is assigned on every appearance, before the base handler runs, rather than
            // once in the constructor.
            this.BackgroundImage = "master_bg.png";
            base.OnAppearing();
        }
	}
}
