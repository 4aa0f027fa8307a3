/*
 * Builds a quick-view grid tile by packing caller-supplied texts and an SVG image into a view
 * model that the XAML bindings read.
 */
using System.Runtime.CompilerServices;
using ZenriDex.Helper;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using FFImageLoading.Transformations;
using FFImageLoading.Svg.Forms;

namespace ZenriDex.Views.UserControls
{
    public partial class QuickViewGridControl : Grid
    {
        /// <summary>
        /// showOffText sets only the off-count label's visibility; offText is stored either way.
        /// </summary>
        public QuickViewGridControl(string onCountText, string onText, string offCountText, string offText, SvgImageSource svgImageSource, string quickViewCategoryName, bool showOffText)
        {
            InitializeComponent();

            var vm = new QuickViewGridControlModel
            {
                QuickViewImageSource = svgImageSource,
                OnCountLabelText = onCountText,
                OnTextLabelText = onText,
                OffCountLabelText = offCountText,
                OffTextLabelText = offText,
                QuickViewLabelText = quickViewCategoryName,
                OffCountLabelIsVisible = showOffText
            };

            // Assigned after InitializeComponent, so the XAML elements exist when their bindings
            // resolve against this model.
            BindingContext = vm;
        }
    }
}
