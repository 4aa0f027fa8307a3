/*
 * The "add action" entry of a wizard's action list. Tapping it runs the page view model's
 * AddActionItemCommand with the entry's item as parameter.
 */
using ZenriDex.Controls;
using Xamarin.Forms;

namespace ZenriDex.Views.Rule
{
    public class AddActionView : ContentView
    {
        public AddActionView()
        {
            var tapGesture = new TapGestureRecognizer();
            // The entry's own BindingContext is the list item, so the command is taken from the
            // BindingContext of the nearest ancestor Page, which is the wizard's view model.
            tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.AddActionItemCommand",
                source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestor, typeof(Page))));
            // "." binds the parameter to the item itself, so the command learns which entry was
            // tapped.
            tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));

            var addImage = new TintedImage { Source = Helper.Helper.GetSvgImageSource("list_addplus.svg") };
            // Dynamic resources let the image, label and frame styles follow changes to the app's
            // resources, such as a theme switch.
            addImage.SetDynamicResource(StyleProperty, "MainAppColorBaseLegendImageStyle");

            var addLabel = new Label { Text = Helper.Helper.GetLocalizedString("advance_rule_add_action") };
            addLabel.SetDynamicResource(StyleProperty, "ListeItemHeaderLabelStyle");

            var frame = new Frame
            {
                Content = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Spacing = 10d,
                    Children = { addImage, addLabel }
                }
            };
            frame.SetDynamicResource(StyleProperty, "BaseFrameStyle");
            // The recognizer sits on the frame, so a tap anywhere on the frame, image or label
            // runs the command.
            frame.GestureRecognizers.Add(tapGesture);
            Content = frame;
        }
    }
}
