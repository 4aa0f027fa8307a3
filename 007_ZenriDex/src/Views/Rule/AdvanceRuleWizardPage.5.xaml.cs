using ZenriDex.Controls;
using ZenriDex.Controls.VeeValidation;
using ZenriDex.Helper;
using ZenriDex.Helpers;
using ZenriDex.Models;
using ZenriDex.Models.Rules;
using ZenriDex.Models.Rules.ActionModel;
using ZenriDex.Models.TelemetryModel;
using ZenriDex.ViewModels;
using ZenriDex.ViewModels.RulePageSource;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.Rule
{
    public partial class AdvanceRuleWizardPage : ContentPage, ITimeZonePage
    {
        private sealed partial class hw
        {
            internal object LoadDataTemplate()
            {
                var colorFrame = new Frame
                {
                    StyleId = "roundedColorPicker"
                };

                var cardFrame = new Frame
                {
                    Style = FindResource("BaseFrameStyle") as Style,
                    VerticalOptions = LayoutOptions.FillAndExpand
                };

                INameScope nameScope = new NameScope();
                NameScope.SetNameScope(cardFrame, nameScope);
                nameScope.RegisterName("roundedColorPicker", colorFrame);

                var listViewActions = FindReference("listViewActions");

                var selectTap = new TapGestureRecognizer();
                selectTap.SetBinding(TapGestureRecognizer.CommandProperty,
                    new Binding("BindingContext.SelectedActionItemCommand", source: listViewActions));
                selectTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                cardFrame.GestureRecognizers.Add(selectTap);

                var grid = new Grid
                {
                    RowDefinitions =
                    {
                        new RowDefinition { Height = GridLength.Auto }
                    },
                    ColumnDefinitions =
                    {
                        new ColumnDefinition { Width = new GridLength(0.85, GridUnitType.Star) },
                        new ColumnDefinition { Width = new GridLength(0.15, GridUnitType.Star) }
                    }
                };

                var captionLayout = new StackLayout();
                Grid.SetRow(captionLayout, 0);
                Grid.SetColumn(captionLayout, 0);

                var captionLabel = new Label();
                captionLabel.SetBinding(Label.TextProperty, "Caption");
                captionLabel.Style = FindResource("CardPlaceholderLabelStyle") as Style;
                captionLayout.Children.Add(captionLabel);

                var titleLabel = new Label
                {
                    IsVisible = true
                };
                titleLabel.SetBinding(Label.TextProperty, "Title");
                titleLabel.Style = FindResource("BaseTelemetryLabelStyle") as Style;
                var emptyTitleTrigger = new DataTrigger(typeof(Label))
                {
                    Binding = new Binding("Title"),
                    Value = ""
                };
                emptyTitleTrigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = false });
                titleLabel.Triggers.Add(emptyTitleTrigger);
                captionLayout.Children.Add(titleLabel);

                var subCaptionLabel = new Label();
                subCaptionLabel.SetBinding(Label.TextProperty, "SubCaption");
                subCaptionLabel.Style = FindResource("CardPlaceholderLabelStyle") as Style;
                subCaptionLabel.Margin = new Thickness(0, 10, 0, 0);
                captionLayout.Children.Add(subCaptionLabel);

                var subTitleLayout = new StackLayout
                {
                    Spacing = 0
                };
                var horizontalTrigger = new DataTrigger(typeof(StackLayout))
                {
                    Binding = new Binding("IsVisible", source: colorFrame),
                    Value = "True"
                };
                horizontalTrigger.Setters.Add(new Setter { Property = StackLayout.OrientationProperty, Value = StackOrientation.Horizontal });
                subTitleLayout.Triggers.Add(horizontalTrigger);
                var verticalTrigger = new DataTrigger(typeof(StackLayout))
                {
                    Binding = new Binding("IsVisible", source: colorFrame),
                    Value = "False"
                };
                verticalTrigger.Setters.Add(new Setter { Property = StackLayout.OrientationProperty, Value = StackOrientation.Vertical });
                subTitleLayout.Triggers.Add(verticalTrigger);

                var subTitleLabel = new Label();
                subTitleLabel.SetBinding(Label.TextProperty, "SubTitleText");
                subTitleLabel.Style = FindResource("BaseTelemetryLabelStyle") as Style;
                var startTrigger = new DataTrigger(typeof(Label))
                {
                    Binding = new Binding("IsVisible", source: colorFrame),
                    Value = "True"
                };
                startTrigger.Setters.Add(new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.Start });
                subTitleLabel.Triggers.Add(startTrigger);
                var startAndExpandTrigger = new DataTrigger(typeof(Label))
                {
                    Binding = new Binding("IsVisible", source: colorFrame),
                    Value = "False"
                };
                startAndExpandTrigger.Setters.Add(new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.StartAndExpand });
                subTitleLabel.Triggers.Add(startAndExpandTrigger);
                subTitleLayout.Children.Add(subTitleLabel);

                colorFrame.Style = FindResource("RoundFrameStyle") as Style;
                colorFrame.SetBinding(VisualElement.IsVisibleProperty, "IsColorVisible");
                var colorBox = new BoxView();
                colorBox.SetBinding(BoxView.ColorProperty, "SelectedColor");
                colorBox.Style = FindResource("RoundedBoxViewStyle") as Style;
                colorFrame.Content = colorBox;
                subTitleLayout.Children.Add(colorFrame);

                captionLayout.Children.Add(subTitleLayout);
                grid.Children.Add(captionLayout);

                var removeLayout = new StackLayout
                {
                    VerticalOptions = LayoutOptions.Center,
                    Padding = new Thickness(10, 15, 10, 15)
                };
                Grid.SetRow(removeLayout, 0);
                Grid.SetColumn(removeLayout, 1);

                var removeTap = new TapGestureRecognizer();
                removeTap.SetBinding(TapGestureRecognizer.CommandProperty,
                    new Binding("BindingContext.RemoveCheckOrActionCommand", source: listViewActions));
                removeTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                removeLayout.GestureRecognizers.Add(removeTap);

                IMarkupExtension removeImageResolver = new ZenriDex.Helper.ImageResolverExtension
                {
                    Source = "remove_user.svg"
                };
                var removeImage = new TintedImage
                {
                    Source = removeImageResolver.ProvideValue(null) as ImageSource
                };
                removeImage.SetDynamicResource(TintedImage.TintColorProperty, "primary_color");
                removeImage.VerticalOptions = LayoutOptions.Center;
                removeImage.Aspect = Aspect.AspectFit;
                removeImage.HeightRequest = 20;
                removeLayout.Children.Add(removeImage);

                grid.Children.Add(removeLayout);
                cardFrame.Content = grid;
                return cardFrame;
            }

            private object FindReference(string name)
            {
                foreach (var value in parentValues ?? new object[0])
                {
                    if (value is BindableObject bindable)
                    {
                        var found = NameScope.GetNameScope(bindable)?.FindByName(name);
                        if (found != null)
                        {
                            return found;
                        }
                    }
                }

                return null;
            }

            private object FindResource(string key)
            {
                foreach (var value in parentValues ?? new object[0])
                {
                    if (value is VisualElement element && element.Resources != null
                        && element.Resources.TryGetValue(key, out var resource))
                    {
                        return resource;
                    }
                }

                var appResources = Application.Current?.Resources;
                if (appResources != null && appResources.TryGetValue(key, out var appResource))
                {
                    return appResource;
                }

                return null;
            }
        }
    }
}
