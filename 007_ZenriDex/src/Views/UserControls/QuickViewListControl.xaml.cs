/*
 * Builds a Xamarin.Forms grid for one quick-view category with on and off counts, filling a view
 * model from the constructor arguments and binding the grid to it.
 */
namespace ZenriDex.Views.UserControls {
    public partial class QuickViewListControl : global::Xamarin.Forms.Grid {
        public QuickViewListControl(string onCountText, string onText, string offCountText, string offText, FFImageLoading.Svg.Forms.SvgImageSource svgImageSource, string quickViewCategoryName, bool showOffText) {
            this.InitializeComponent();
            // showOffText only sets the off-count label's visibility; the off texts are stored
            // either way.
            var viewModel = new QuickViewGridControlModel { OffCountLabelIsVisible = showOffText, OffCountLabelText = offCountText, OffTextLabelText = offText, OnCountLabelText = onCountText, OnTextLabelText = onText, QuickViewImageSource = svgImageSource, QuickViewLabelText = quickViewCategoryName };
            this.BindingContext = viewModel;
        }
    }
}
