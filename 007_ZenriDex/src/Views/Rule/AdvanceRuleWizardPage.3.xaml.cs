using ZenriDex.Helper;
using ZenriDex.ViewModels.Rule;
using FFImageLoading.Svg.Forms;
using ZenriDex.ViewModels;
using ZenriDex.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using ZenriDex.Views.Rule;

namespace ZenriDex.Views.Rule
{
    public partial class AdvanceRuleWizardPage : ContentPage, ITimeZonePage
    {
        private sealed partial class CheckItemTemplate
        {
            internal object LoadDataTemplate()
            {
                var root = new StackLayout { Spacing = 0 };
                NameScope.SetNameScope(root, new NameScope());

                var frame = new Frame
                {
                    Style = (Style)FindResource("BaseFrameStyle"),
                    VerticalOptions = LayoutOptions.StartAndExpand
                };
                var selectTap = new TapGestureRecognizer();
                selectTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.SelectedCheckItemCommand", source: FindReference("listViewChecks")));
                selectTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                frame.GestureRecognizers.Add(selectTap);

                var cardLayout = new StackLayout
                {
                    Style = (Style)FindResource("HorizontalStackLayoutStyle")
                };

                var textLayout = new StackLayout
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand
                };
                Grid.SetRow(textLayout, 0);
                Grid.SetColumn(textLayout, 0);

                var captionLabel = new Label
                {
                    Style = (Style)FindResource("CardPlaceholderLabelStyle")
                };
                captionLabel.SetBinding(Label.TextProperty, new Binding("Caption"));
                textLayout.Children.Add(captionLabel);

                var titleLabel = new Label
                {
                    IsVisible = true,
                    Style = (Style)FindResource("BaseTelemetryLabelStyle")
                };
                titleLabel.SetBinding(Label.TextProperty, new Binding("Title"));
                var emptyTitleTrigger = new DataTrigger(typeof(Label))
                {
                    Binding = new Binding("Title"),
                    Value = ""
                };
                emptyTitleTrigger.Setters.Add(new Setter
                {
                    Property = VisualElement.IsVisibleProperty,
                    Value = false
                });
                titleLabel.Triggers.Add(emptyTitleTrigger);
                textLayout.Children.Add(titleLabel);

                var subCaptionLabel = new Label
                {
                    Style = (Style)FindResource("CardPlaceholderLabelStyle"),
                    Margin = new Thickness(0, 10, 0, 0)
                };
                subCaptionLabel.SetBinding(Label.TextProperty, new Binding("SubCaption"));
                textLayout.Children.Add(subCaptionLabel);

                var subTitleLabel = new Label
                {
                    Style = (Style)FindResource("BaseTelemetryLabelStyle")
                };
                subTitleLabel.SetBinding(Label.TextProperty, new Binding("SubTitleText"));
                textLayout.Children.Add(subTitleLabel);

                cardLayout.Children.Add(textLayout);

                var removeLayout = new StackLayout
                {
                    VerticalOptions = LayoutOptions.Center,
                    Padding = new Thickness(10, 15, 10, 15)
                };
                Grid.SetRow(removeLayout, 0);
                Grid.SetColumn(removeLayout, 1);
                var removeTap = new TapGestureRecognizer();
                removeTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.RemoveCheckOrActionCommand", source: FindReference("listViewActions")));
                removeTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                removeLayout.GestureRecognizers.Add(removeTap);

                var removeImage = new TintedImage
                {
                    Source = (ImageSource)new ImageResolverExtension { Source = "remove_user.svg" }.ProvideValue(null),
                    VerticalOptions = LayoutOptions.Center,
                    Aspect = Aspect.AspectFit,
                    HeightRequest = 20
                };
                removeImage.SetDynamicResource(TintedImage.TintColorProperty, "primary_color");
                removeLayout.Children.Add(removeImage);

                cardLayout.Children.Add(removeLayout);
                frame.Content = cardLayout;
                root.Children.Add(frame);

                var separatorLabel = new Label
                {
                    Text = (string)new TranslateExtension { Text = "advanced_rule_and_separator" }.ProvideValue(null),
                    Style = (Style)FindResource("ListItemSeparatorAndLabelStyle")
                };
                separatorLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsAndSeparatorVisible"));
                root.Children.Add(separatorLabel);

                return root;
            }

            private object FindReference(string name)
            {
                if (parentValues == null)
                    return null;

                foreach (var parent in parentValues)
                {
                    if (parent is BindableObject bindable)
                    {
                        var found = NameScope.GetNameScope(bindable)?.FindByName(name);
                        if (found != null)
                            return found;
                    }
                }
                return null;
            }

            private object FindResource(string key)
            {
                if (parentValues != null)
                {
                    foreach (var parent in parentValues)
                    {
                        if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out var value))
                            return value;
                    }
                }

                var appResources = Application.Current?.Resources;
                if (appResources != null && appResources.TryGetValue(key, out var appValue))
                    return appValue;
                return null;
            }
        }
    }
}
