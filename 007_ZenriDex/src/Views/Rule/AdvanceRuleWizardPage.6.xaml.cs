using ZenriDex.Controls;
using ZenriDex.Helper;
using ZenriDex.ViewModels;
using ZenriDex.ViewModels.Rule;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.Rule
{
    public partial class AdvanceRuleWizardPage : ContentPage, ITimeZonePage
    {
        private DataTemplate CreateAddCheckItemTemplate()
        {
            return new DataTemplate(() =>
            {
                var tapGesture = new TapGestureRecognizer();
                tapGesture.SetBinding(TapGestureRecognizer.CommandProperty,
                    new Binding("BindingContext.AddCheckItemCommand", source: listViewActions));
                tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));

                var addImage = new TintedImage
                {
                    Source = (ImageSource)((IMarkupExtension)new ImageResolverExtension { Source = "list_addplus.svg" }).ProvideValue(null),
                    Style = FindStyle("MainAppColorBaseLegendImageStyle")
                };

                var addLabel = new Label
                {
                    Text = (string)((IMarkupExtension)new TranslateExtension { Text = "advance_rule_add_check" }).ProvideValue(null),
                    Style = FindStyle("ListeItemHeaderLabelStyle")
                };

                var stack = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    Spacing = 10d
                };
                stack.Children.Add(addImage);
                stack.Children.Add(addLabel);

                var frame = new Frame
                {
                    Style = FindStyle("BaseFrameStyle")
                };
                frame.GestureRecognizers.Add(tapGesture);
                frame.Content = stack;

                return frame;
            });
        }

        private Style FindStyle(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value as Style;
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
                return value as Style;
            return null;
        }
    }
}
