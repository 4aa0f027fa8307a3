/*
 * Builds the scenes wizard page and the cards for its action list. Both constructors load the
 * XAML, install a code-built action template into the "ScenesDataTemplateSelector" resource, then
 * set a ScenesWizardPageViewModel made from a scene id or an advanced-rule model. Appearing and
 * disappearing are forwarded to that view model's active and inactive handlers. Each card gets the
 * page through parentValues and binds its select and remove taps to the action list's
 * BindingContext. This routes taps to the page's view model while passing the tapped item as the
 * parameter.
 */
namespace ZenriDex.Views.Scenes
{
    using Newtonsoft.Json;
    using Rg.Plugins.Popup.Services;
    using ZenriDex.Helper;
    using ZenriDex.ViewModels.Rule;
    using ZenriDex.ViewModels.Rule.Models;
    using ZenriDex.ViewModels.Scenes;
    using ZenriDex.Views.Rule;
    using System.Linq;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;
    using ZenriDex.Controls;
    using Newtonsoft.Json.Linq;

    [global::Xamarin.Forms.Xaml.XamlCompilationAttribute(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
	public partial class ScenesWizardPage
	{
        public ScenesWizardPage(string sceneId = null)
        {
            InitializeComponent();
            // Must follow InitializeComponent, because the selector is read from Resources that
            // the XAML fills; the ResourceDictionary indexer throws if the key is absent.
            SetItemTemplates();
            BindingContext = new ScenesWizardPageViewModel(sceneId);
        }

        public ScenesWizardPage(AdvancedRuleWizardUIModel advancedRuleWizardUIModel)
        {
            InitializeComponent();
            SetItemTemplates();
            BindingContext = new ScenesWizardPageViewModel(advancedRuleWizardUIModel);
        }

        protected override void OnAppearing()
        {
            // The cast relies on BindingContext still being the view model set in the constructor;
            // any other object throws InvalidCastException, and null throws
            // NullReferenceException.
            base.OnAppearing();
            ((ScenesWizardPageViewModel)BindingContext).OnViewModelActive(this, System.EventArgs.Empty);
        }

        protected override void OnDisappearing()
        {
            // Mirrors OnAppearing, so every appearance is paired with an inactive notification
            // when the page leaves.
            base.OnDisappearing();
            ((ScenesWizardPageViewModel)BindingContext).OnViewModelInactive(this, System.EventArgs.Empty);
        }

        // The action cards are built by ActionItemTemplate below.
        private void SetItemTemplates()
        {
            // Only the action template is replaced here; the selector's other templates come from
            // the XAML resource.
            var selector = (AdvancedRulesWizardDataTemplateSelector)Resources["ScenesDataTemplateSelector"];
            // The factory runs once per card, so each card gets its own controls; passing this
            // lets the card reach listViewActions.
            selector.ActionTemplate = new DataTemplate(() => new ActionItemTemplate { parentValues = new object[] { this } }.LoadDataTemplate());
        }

        private sealed partial class ActionItemTemplate
        {
            /// <summary>
            /// Expected to contain the owning ScenesWizardPage; other entries are ignored.
            /// </summary>
            internal object[] parentValues;

            internal object LoadDataTemplate()
            {
                // If parentValues is null or holds no page, page and actionsList are null. The
                // command bindings then have no Source and resolve "BindingContext..." against the
                // card's own binding context instead of the list.
                var page = parentValues?.OfType<ScenesWizardPage>().FirstOrDefault();
                object actionsList = page?.listViewActions;

                var card = new Frame
                {
                    VerticalOptions = LayoutOptions.FillAndExpand
                };
                card.SetDynamicResource(VisualElement.StyleProperty, "BaseFrameStyle");

                var selectTap = new TapGestureRecognizer();
                // The command comes from the list's BindingContext (the page view model), while
                // "." passes the tapped action item as the parameter.
                selectTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.SelectedActionItemCommand", source: actionsList));
                selectTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                card.GestureRecognizers.Add(selectTap);

                // One auto-height row; star widths 0.85 and 0.15 give the text 85% and the remove
                // button 15% of the card width.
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

                var textStack = new StackLayout();
                Grid.SetRow(textStack, 0);
                Grid.SetColumn(textStack, 0);

                var captionLabel = new Label();
                captionLabel.SetBinding(Label.TextProperty, "Caption");
                captionLabel.SetDynamicResource(VisualElement.StyleProperty, "CardPlaceholderLabelStyle");
                textStack.Children.Add(captionLabel);

                var titleLabel = new Label
                {
                    IsVisible = true
                };
                titleLabel.SetBinding(Label.TextProperty, "Title");
                titleLabel.SetDynamicResource(VisualElement.StyleProperty, "BaseTelemetryLabelStyle");
                // Hides the title only when Title equals the empty string; a null Title does not
                // match "", so the label stays visible with no text.
                var emptyTitleTrigger = new DataTrigger(typeof(Label))
                {
                    Binding = new Binding("Title"),
                    Value = ""
                };
                emptyTitleTrigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = false });
                titleLabel.Triggers.Add(emptyTitleTrigger);
                textStack.Children.Add(titleLabel);

                var subCaptionLabel = new Label();
                subCaptionLabel.SetBinding(Label.TextProperty, "SubCaption");
                subCaptionLabel.SetDynamicResource(VisualElement.StyleProperty, "CardPlaceholderLabelStyle");
                subCaptionLabel.Margin = new Thickness(0, 10, 0, 0);
                textStack.Children.Add(subCaptionLabel);

                // Created before detailStack because the orientation and alignment triggers below
                // use it as their binding Source; its IsVisible is bound to IsColorVisible further
                // down.
                var roundedColorPicker = new Frame
                {
                    StyleId = "roundedColorPicker"
                };

                var detailStack = new StackLayout
                {
                    Spacing = 0
                };
                // When the swatch is visible, the stack lays out horizontally so the sub-title and
                // the swatch share one line. The next trigger restores vertical layout when it is
                // hidden.
                var horizontalTrigger = new DataTrigger(typeof(StackLayout))
                {
                    Binding = new Binding("IsVisible", source: roundedColorPicker),
                    Value = "True"
                };
                horizontalTrigger.Setters.Add(new Setter { Property = StackLayout.OrientationProperty, Value = StackOrientation.Horizontal });
                detailStack.Triggers.Add(horizontalTrigger);
                var verticalTrigger = new DataTrigger(typeof(StackLayout))
                {
                    Binding = new Binding("IsVisible", source: roundedColorPicker),
                    Value = "False"
                };
                verticalTrigger.Setters.Add(new Setter { Property = StackLayout.OrientationProperty, Value = StackOrientation.Vertical });
                detailStack.Triggers.Add(verticalTrigger);

                var subTitleLabel = new Label();
                subTitleLabel.SetBinding(Label.TextProperty, "SubTitleText");
                subTitleLabel.SetDynamicResource(VisualElement.StyleProperty, "BaseTelemetryLabelStyle");
                // With the swatch shown, Start keeps the sub-title to its text width so the swatch
                // sits right after it; otherwise StartAndExpand lets the label take the spare
                // width.
                var startTrigger = new DataTrigger(typeof(Label))
                {
                    Binding = new Binding("IsVisible", source: roundedColorPicker),
                    Value = "True"
                };
                startTrigger.Setters.Add(new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.Start });
                subTitleLabel.Triggers.Add(startTrigger);
                var expandTrigger = new DataTrigger(typeof(Label))
                {
                    Binding = new Binding("IsVisible", source: roundedColorPicker),
                    Value = "False"
                };
                expandTrigger.Setters.Add(new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.StartAndExpand });
                subTitleLabel.Triggers.Add(expandTrigger);
                detailStack.Children.Add(subTitleLabel);

                roundedColorPicker.SetDynamicResource(VisualElement.StyleProperty, "RoundFrameStyle");
                // Visibility of the swatch drives every trigger above, so IsColorVisible alone
                // switches the detail row between its two layouts.
                roundedColorPicker.SetBinding(VisualElement.IsVisibleProperty, "IsColorVisible");
                var colorBox = new BoxView();
                colorBox.SetBinding(BoxView.ColorProperty, "SelectedColor");
                colorBox.SetDynamicResource(VisualElement.StyleProperty, "RoundedBoxViewStyle");
                roundedColorPicker.Content = colorBox;
                detailStack.Children.Add(roundedColorPicker);

                textStack.Children.Add(detailStack);
                grid.Children.Add(textStack);

                // The padding enlarges the tap target around the 20-unit icon: 15 + 20 + 15 gives
                // about 50 units of height.
                var removeStack = new StackLayout
                {
                    VerticalOptions = LayoutOptions.Center,
                    Padding = new Thickness(10, 15, 10, 15)
                };
                Grid.SetRow(removeStack, 0);
                Grid.SetColumn(removeStack, 1);

                var removeTap = new TapGestureRecognizer();
                // Uses the same list-level source as the select tap, so the view model's remove
                // command receives the action item being removed.
                removeTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.RemoveCheckOrActionCommand", source: actionsList));
                removeTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                removeStack.GestureRecognizers.Add(removeTap);

                var removeIcon = new TintedImage
                {
                    Source = (ImageSource)new ImageResolverExtension { Source = "remove_user.svg" }.ProvideValue(null)
                };
                // A dynamic resource, so the tint follows later changes to "primary_color".
                removeIcon.SetDynamicResource(TintedImage.TintColorProperty, "primary_color");
                removeIcon.VerticalOptions = LayoutOptions.Center;
                removeIcon.Aspect = Aspect.AspectFit;
                removeIcon.HeightRequest = 20;
                removeStack.Children.Add(removeIcon);

                grid.Children.Add(removeStack);
                card.Content = grid;
                return card;
            }
        }
	}
}
