/*
 * Code-behind for the page that edits an advanced rule, showing its checks and actions in lists
 * whose item views are built in C# rather than in XAML. Each constructor loads the XAML, fills the
 * four templates of the page's AdvancedRulesWizardDataTemplateSelector resource, and then sets a
 * view model made from a rule id or a UI model. The two nested template classes build one card per
 * check or action. Their parentValues array holds the page, so they can reach its named elements
 * and resources, with application resources as the fallback. Tapping a card, its remove icon or an
 * add entry runs a command on the view model, reached through a list's BindingContext, with the
 * tapped item as the parameter.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using ZenriDex.ViewModels.Rule;
using ZenriDex.ViewModels;
using ZenriDex.ViewModels.Rule.Models;
using ZenriDex.Controls;
using ZenriDex.Helper;
using Xamarin.Forms.Internals;

namespace ZenriDex.Views.Rule
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AdvanceRuleWizardPage : ContentPage, ITimeZonePage
    {
        /// <summary>
        /// Builds the page for a rule given by id. The id goes to the view model constructor
        /// unchanged.
        /// </summary>
        public AdvanceRuleWizardPage(string ruleId = null)
        {
            // InitializeComponent must run first because it fills Resources. SetItemTemplates
            // reads the template selector from Resources, so called earlier it would not find the
            // selector.
            InitializeComponent();
            // NOTE: sometimes we're passing a null
            SetItemTemplates();
            // The view model is set after the templates are in place. OnAppearing and
            // OnDisappearing cast BindingContext back to this type.
            BindingContext = new AdvanceRuleWizardPageViewModel(ruleId);
        }

        /// <summary>
        /// Same setup as the id constructor, except that the view model is built from an existing
        /// UI model instead of an id.
        /// </summary>
        public AdvanceRuleWizardPage(AdvancedRuleWizardUIModel advancedRuleWizardUIModel)
        {
            InitializeComponent();
            SetItemTemplates();
            BindingContext = new AdvanceRuleWizardPageViewModel(advancedRuleWizardUIModel);
        }

        protected override void OnAppearing()
        {
            // The page passes itself as the sender. The cast relies on BindingContext still
            // holding the view model set by a constructor.
            base.OnAppearing();
            ((AdvanceRuleWizardPageViewModel)BindingContext).OnViewModelActive(this, EventArgs.Empty);
        }

        protected override void OnDisappearing()
        {
            // Mirror of OnAppearing: the view model is told it is inactive once the page leaves
            // the screen.
            base.OnDisappearing();
            ((AdvanceRuleWizardPageViewModel)BindingContext).OnViewModelInactive(this, EventArgs.Empty);
        }

        // Item templates of the checks and actions lists, built by the methods and classes below.
        private void SetItemTemplates()
        {
            // The selector is taken from the page's Resources. Because the indexer and the cast
            // are direct, a missing or differently typed entry throws here.
            var selector = (AdvancedRulesWizardDataTemplateSelector)Resources["AdvancedRulesDataTemplateSelector"];
            // The factory runs once for each check item. Each run creates a fresh
            // CheckItemTemplate whose parentValues holds the page, so every card gets its own view
            // tree and can resolve the page's named lists and styles.
            selector.CheckTemplate = new DataTemplate(() => new CheckItemTemplate { parentValues = new object[] { this } }.LoadDataTemplate());
            selector.ActionTemplate = new DataTemplate(() => new ActionItemTemplate { parentValues = new object[] { this } }.LoadDataTemplate());
            // The add-check entry comes from CreateAddCheckItemTemplate, while the add-action
            // entry passes CreateAddActionTemplate itself as the factory. Both produce a new frame
            // each time they are used.
            selector.AddCheckTemplate = CreateAddCheckItemTemplate();
            selector.AddActionTemplate = new DataTemplate(CreateAddActionTemplate);
        }

        private sealed partial class CheckItemTemplate
        {
            /// <summary>
            /// Objects searched, in order, for named elements and resources. SetItemTemplates puts
            /// only the page in it. A null array makes name lookups return null and resource
            /// lookups go straight to application resources.
            /// </summary>
            internal object[] parentValues;

            /// <summary>
            /// Builds one check card: a frame holding caption, title, sub-caption and subtitle
            /// labels beside a remove icon, followed by an "and" separator label. The outer
            /// StackLayout gets its own name scope, so each generated card stands apart from the
            /// page's names.
            /// </summary>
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
                // Inside the card the binding context is the check item, so the command is read
                // from the BindingContext of listViewChecks, which is the page view model.
                selectTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.SelectedCheckItemCommand", source: FindReference("listViewChecks")));
                // The path "." passes the tapped check item itself as the command parameter.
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
                // Caption and SubCaption use the placeholder style, while Title and SubTitleText
                // use the telemetry style, so each card shows two label and value pairs.
                captionLabel.SetBinding(Label.TextProperty, new Binding("Caption"));
                textLayout.Children.Add(captionLabel);

                var titleLabel = new Label
                {
                    IsVisible = true,
                    Style = (Style)FindResource("BaseTelemetryLabelStyle")
                };
                titleLabel.SetBinding(Label.TextProperty, new Binding("Title"));
                // Hides the title label while the bound Title equals the empty string. When Title
                // changes again, the trigger restores the IsVisible = true set above.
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

                // The top margin of 10 separates the sub-caption block from the title above it.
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

                // Padding of 10 on the left and right and 15 on the top and bottom widens the tap
                // target around the 20-unit-high icon to 50 units tall.
                var removeLayout = new StackLayout
                {
                    VerticalOptions = LayoutOptions.Center,
                    Padding = new Thickness(10, 15, 10, 15)
                };
                Grid.SetRow(removeLayout, 0);
                Grid.SetColumn(removeLayout, 1);
                var removeTap = new TapGestureRecognizer();
                // Removing a check uses RemoveCheckOrActionCommand, the same command the action
                // cards use. It is read from the BindingContext of listViewActions, with the
                // card's item as the parameter.
                removeTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.RemoveCheckOrActionCommand", source: FindReference("listViewActions")));
                removeTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                removeLayout.GestureRecognizers.Add(removeTap);

                // The image markup extension is called directly in code with a null service
                // provider, and its result is cast to ImageSource.
                var removeImage = new TintedImage
                {
                    Source = (ImageSource)new ImageResolverExtension { Source = "remove_user.svg" }.ProvideValue(null),
                    VerticalOptions = LayoutOptions.Center,
                    Aspect = Aspect.AspectFit,
                    HeightRequest = 20
                };
                // A dynamic resource ties the tint to the current primary_color entry, so the tint
                // follows later changes to that resource.
                removeImage.SetDynamicResource(TintedImage.TintColorProperty, "primary_color");
                removeLayout.Children.Add(removeImage);

                cardLayout.Children.Add(removeLayout);
                frame.Content = cardLayout;
                root.Children.Add(frame);

                // The separator text comes from the translation extension. The label is shown only
                // while the item's IsAndSeparatorVisible is true.
                var separatorLabel = new Label
                {
                    Text = (string)new TranslateExtension { Text = "advanced_rule_and_separator" }.ProvideValue(null),
                    Style = (Style)FindResource("ListItemSeparatorAndLabelStyle")
                };
                separatorLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsAndSeparatorVisible"));
                root.Children.Add(separatorLabel);

                return root;
            }

            /// <summary>
            /// Returns the first non-null match for the name among the name scopes of the
            /// parentValues entries. Entries that are not bindable, or that have no scope, are
            /// skipped, and null comes back when nothing matches.
            /// </summary>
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

            /// <summary>
            /// Looks in each parent's own Resources dictionary first, then in the application's. An
            /// unknown key returns null, which the callers' casts turn into a null style.
            /// </summary>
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

        private sealed partial class ActionItemTemplate
        {
            internal object[] parentValues;

            /// <summary>
            /// Builds one action card. Unlike the check card, it has no separator, uses a
            /// two-column grid, and can show a color swatch next to the subtitle.
            /// </summary>
            internal object LoadDataTemplate()
            {
                // The color frame is created before the card so the subtitle triggers below can
                // bind to its IsVisible. Its style, binding and content are set further down.
                var colorFrame = new Frame
                {
                    StyleId = "roundedColorPicker"
                };

                var cardFrame = new Frame
                {
                    Style = FindResource("BaseFrameStyle") as Style,
                    VerticalOptions = LayoutOptions.FillAndExpand
                };

                // The card frame owns a new name scope in which the color frame is registered as
                // roundedColorPicker. This keeps that name local to the card.
                INameScope nameScope = new NameScope();
                NameScope.SetNameScope(cardFrame, nameScope);
                nameScope.RegisterName("roundedColorPicker", colorFrame);

                // Resolved once and reused as the binding source for both the select and the
                // remove commands.
                var listViewActions = FindReference("listViewActions");

                var selectTap = new TapGestureRecognizer();
                selectTap.SetBinding(TapGestureRecognizer.CommandProperty,
                    new Binding("BindingContext.SelectedActionItemCommand", source: listViewActions));
                selectTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                cardFrame.GestureRecognizers.Add(selectTap);

                // Star widths of 0.85 and 0.15 split the card's width 85 to 15. On a grid 300
                // units wide, the text column gets 255 and the remove column gets 45.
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
                // These two triggers set the subtitle row's orientation from the color frame's
                // IsVisible. The row is horizontal when the swatch shows, so the swatch sits
                // beside the text, and vertical when it is hidden.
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
                // The matching pair for the subtitle label aligns it to Start while the swatch is
                // visible and to StartAndExpand otherwise.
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
                // The swatch's visibility comes from the item's IsColorVisible. That is the value
                // the orientation and alignment triggers above react to.
                colorFrame.SetBinding(VisualElement.IsVisibleProperty, "IsColorVisible");
                var colorBox = new BoxView();
                // The BoxView inside the swatch takes the item's SelectedColor.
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

                // The remove icon matches the check card's but is built through the
                // IMarkupExtension interface. The as-cast gives null instead of throwing if the
                // result is not an ImageSource.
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
                // The card frame is the root of the cell. In the check card, the root is instead a
                // StackLayout holding the frame and the separator.
                return cardFrame;
            }

            /// <summary>
            /// Same lookup as the check card's helper, with a null parentValues treated as an empty
            /// array.
            /// </summary>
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

            /// <summary>
            /// Same resource search order as the check card's helper: each parent's Resources, then
            /// application resources, otherwise null.
            /// </summary>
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

        /// <summary>
        /// Wraps a factory that builds the add-check entry, a frame with a plus icon and a
        /// translated label. Each call of the factory makes a new frame. The lambda captures the
        /// page, so listViewActions and FindStyle are read when an entry is built, not when the
        /// template is created.
        /// </summary>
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
                    Source = (ImageSource)new ImageResolverExtension { Source = "list_addplus.svg" }.ProvideValue(null),
                    Style = FindStyle("MainAppColorBaseLegendImageStyle")
                };

                var addLabel = new Label
                {
                    Text = (string)new TranslateExtension { Text = "advance_rule_add_check" }.ProvideValue(null),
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

        /// <summary>
        /// Searches page resources, then application resources. The as-cast gives null for a
        /// non-Style value and a missing key returns null, so a missing style leaves the element
        /// with its default look.
        /// </summary>
        private Style FindStyle(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
                return value as Style;
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
                return value as Style;
            return null;
        }

        /// <summary>
        /// Builds the "add action" entry shown in the actions list.
        /// Tapping it runs the list's AddActionItemCommand with the current item as parameter.
        /// </summary>
        private Frame CreateAddActionTemplate()
        {
            // The tapped entry's binding context becomes the command parameter, as with the
            // add-check entry.
            var tapGesture = new TapGestureRecognizer();
            tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.AddActionItemCommand", source: listViewActions));
            tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));

            var addImage = new TintedImage
            {
                Source = (ImageSource)new ImageResolverExtension { Source = "list_addplus.svg" }.ProvideValue(null),
                Style = GetStyle("MainAppColorBaseLegendImageStyle")
            };

            var addLabel = new Label
            {
                Text = (string)new TranslateExtension { Text = "advance_rule_add_action" }.ProvideValue(null),
                Style = GetStyle("ListeItemHeaderLabelStyle")
            };

            var content = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Spacing = 10d
            };
            content.Children.Add(addImage);
            content.Children.Add(addLabel);

            // Content is set in the initializer here, whereas the add-check builder sets it after
            // adding the gesture. The order makes no difference to the resulting frame.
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
            // Unlike FindStyle, the casts here throw for a non-Style value.
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return (Style)value;
            }

            // This is the application fallback. The ResourceDictionary indexer throws
            // KeyNotFoundException for a missing key, so an unknown key fails here instead of
            // yielding null.
            return (Style)Application.Current.Resources[key];
        }
    }
}
