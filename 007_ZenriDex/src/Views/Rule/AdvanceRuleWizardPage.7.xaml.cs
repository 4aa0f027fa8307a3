namespace ZenriDex.Views.Rule
{
    using ZenriDex.Controls;
    using ZenriDex.Helper;
    using ZenriDex.ViewModels;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    public partial class AdvanceRuleWizardPage : ContentPage, ITimeZonePage
    {
        /// <summary>
        /// Builds the "add action" entry shown in the actions list.
        /// Tapping it runs the list's AddActionItemCommand with the current item as parameter.
        /// </summary>
        private Frame CreateAddActionTemplate()
        {
            var tapGesture = new TapGestureRecognizer();
            tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.AddActionItemCommand", source: listViewActions));
            tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));

            var addImage = new TintedImage
            {
                Source = (ImageSource)((IMarkupExtension)new ImageResolverExtension { Source = "list_addplus.svg" }).ProvideValue(null),
                Style = GetStyle("MainAppColorBaseLegendImageStyle")
            };

            var addLabel = new Label
            {
                Text = (string)((IMarkupExtension)new TranslateExtension { Text = "advance_rule_add_action" }).ProvideValue(null),
                Style = GetStyle("ListeItemHeaderLabelStyle")
            };

            var content = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Spacing = 10d
            };
            content.Children.Add(addImage);
            content.Children.Add(addLabel);

            var frame = new Frame
            {
                Style = GetStyle("BaseFrameStyle"),
                Content = content
            };
            frame.GestureRecognizers.Add(tapGesture);

            return frame;
        }

        /// <summary>
        /// Looks up a style in the page resources first, then in the application resources.
        /// </summary>
        private Style GetStyle(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return (Style)value;
            }

            return (Style)Application.Current.Resources[key];
        }
    }
}
