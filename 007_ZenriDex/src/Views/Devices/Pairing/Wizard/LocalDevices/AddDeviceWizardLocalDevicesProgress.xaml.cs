/*
 * Builds in code the visual tree for one row of the paired-devices list on this page, as a data
 * template produced by the nested PairingDeviceItemTemplate class. Each call to LoadDataTemplate
 * creates a card holding a four-column grid (device icon or spinner, title with rename tap and
 * status, percentage, success or error icon), a collapsible list of rules and a progress bar, all
 * bound to the row's item. Commands are bound through the page element named "listPairingDevices",
 * so they reach the page's binding context rather than the row's. Rule rows are produced by a
 * RuleItemTemplate that receives this level's elements plus the outer parentValues and the same
 * root.
 */
using System.Linq;

using ZenriDex.Controls;
using ZenriDex.Helper;
using ZenriDex.ViewModels.Devices.Pairing.Wizard.LocalDevices;

using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;


namespace ZenriDex.Views.Devices.Pairing.Wizard.LocalDevices
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddDeviceWizardLocalDevicesProgress : ContentPage
    {
        public AddDeviceWizardLocalDevicesProgress()
        {
            // Loads the page's XAML, which must run before anything looks up named elements such
            // as "listPairingDevices".
            InitializeComponent();
        }

        private sealed partial class PairingDeviceItemTemplate
        {
            /// <summary>
            /// Returns a fresh element tree on every call, so each row gets its own controls; the
            /// object return type matches the Func&lt;object&gt; delegate that
            /// DataTemplate.LoadTemplate expects.
            /// </summary>
            internal object LoadDataTemplate()
            {
                var frame = new Frame();
                var itemStackLayout = new StackLayout();
                var listView = new StackLayout();
                var progressBar = new ProgressBar();

                // Giving the frame its own NameScope lets every row register the same three names
                // without clashing with other rows or the page; StyleId is set to the same name,
                // mirroring what compiled XAML does for x:Name.
                var nameScope = new NameScope();
                NameScope.SetNameScope(frame, nameScope);
                nameScope.RegisterName("itemStacklayout", itemStackLayout);
                itemStackLayout.StyleId = "itemStacklayout";
                nameScope.RegisterName("listView", listView);
                listView.StyleId = "listView";
                nameScope.RegisterName("progressBar", progressBar);
                progressBar.StyleId = "progressBar";

                frame.Padding = new Thickness(0);
                frame.Margin = new Thickness(0, 8);
                // Each style or converter lookup goes through FindResource, and a missing key or a
                // resource of another type throws here while the row is being built.
                frame.Style = (Style)FindResource("ListItemContainerFrameStyle");

                itemStackLayout.Spacing = 1;

                var deviceGrid = new Grid
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    ColumnSpacing = 0
                };
                // The title column is the only Star column, so it takes whatever width the
                // auto-sized icon, percentage and result columns leave over.
                deviceGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                deviceGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                deviceGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                deviceGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

                var iconLayout = new StackLayout
                {
                    Padding = new Thickness(0),
                    Margin = new Thickness(16, 16, 0, 16),
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.Start
                };

                var deviceImage = new TintedImage();
                deviceImage.SetBinding(TintedImage.SourceProperty, "DeviceImage");
                deviceImage.Style = (Style)FindResource("DeviceIconTintStyle");
                // The icon's visibility comes from IsLoadingAnimationVisible through the
                // "boolConverterLoadindAnimation" converter, while the spinner below binds the
                // same property directly; the two are meant to share one spot in the icon column.
                deviceImage.SetBinding(VisualElement.IsVisibleProperty,
                    new Binding("IsLoadingAnimationVisible", converter: (IValueConverter)FindResource("boolConverterLoadindAnimation")));
                iconLayout.Children.Add(deviceImage);

                var loadingIndicator = new ActivityIndicator
                {
                    Style = (Style)FindResource("PrimaryActivityIndicatorStyle"),
                    HeightRequest = 45,
                    WidthRequest = 45
                };
                loadingIndicator.SetBinding(VisualElement.IsVisibleProperty, "IsLoadingAnimationVisible");
                iconLayout.Children.Add(loadingIndicator);
                // iconLayout gets no Grid.SetColumn call, so it stays in the default column 0.
                deviceGrid.Children.Add(iconLayout);

                var titleLayout = new StackLayout
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.Center,
                    Margin = new Thickness(16, 16, 0, 16)
                };
                Grid.SetColumn(titleLayout, 1);

                var nameLayout = new StackLayout { Orientation = StackOrientation.Horizontal };

                var titleLabel = new Label();
                titleLabel.SetBinding(Label.TextProperty, "Title");
                titleLabel.Style = (Style)FindResource("CardTextLabelStyle");
                titleLabel.HorizontalOptions = LayoutOptions.Start;
                nameLayout.Children.Add(titleLabel);

                var editImage = new TintedImage
                {
                    Source = ResolveImage("edit.svg"),
                    Style = (Style)FindResource("PrimaryColorBaseLegendImageStyle"),
                    HorizontalOptions = LayoutOptions.Start
                };
                var renameTap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
                // Binding to BindingContext.RenameDeviceCommand on the named list element makes
                // the tap invoke the page-level command; the row's own context does not carry it.
                renameTap.SetBinding(TapGestureRecognizer.CommandProperty,
                    new Binding("BindingContext.RenameDeviceCommand", source: FindReference("listPairingDevices")));
                // The "." path passes the row's item itself as the command parameter, so the
                // command knows which device to rename.
                renameTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
                editImage.GestureRecognizers.Add(renameTap);
                nameLayout.Children.Add(editImage);
                titleLayout.Children.Add(nameLayout);

                var statusLabel = new Label();
                statusLabel.SetBinding(Label.TextProperty, "Status");
                statusLabel.Style = (Style)FindResource("SemiBold14");
                statusLabel.TextColor = (Color)FindResource("Gray3");
                statusLabel.IsVisible = true;
                // While Status equals the empty string the trigger's setter hides the label; once
                // Status changes, the setter is withdrawn and IsVisible returns to true.
                var statusTrigger = new DataTrigger(typeof(Label))
                {
                    Binding = new Binding("Status"),
                    Value = ""
                };
                statusTrigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = false });
                statusLabel.Triggers.Add(statusTrigger);
                titleLayout.Children.Add(statusLabel);
                deviceGrid.Children.Add(titleLayout);

                var percentageLayout = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    VerticalOptions = LayoutOptions.Center,
                    Margin = new Thickness(16, 0)
                };
                Grid.SetColumn(percentageLayout, 2);

                var percentageLabel = new Label();
                percentageLabel.SetBinding(Label.TextProperty, "PercentageProgress");
                percentageLabel.Style = (Style)FindResource("CaptionValueLabelStyle");
                percentageLabel.SetBinding(VisualElement.IsVisibleProperty, "IsPercentageProgressVisible");
                percentageLayout.Children.Add(percentageLabel);
                deviceGrid.Children.Add(percentageLayout);

                var resultLayout = new StackLayout { VerticalOptions = LayoutOptions.Center };
                Grid.SetColumn(resultLayout, 3);

                var successImage = new TintedImage
                {
                    Source = ResolveImage("success.svg"),
                    Margin = new Thickness(0, 0, 16, 0),
                    Style = (Style)FindResource("ListItemCheckMarkImageStyle")
                };
                successImage.SetBinding(VisualElement.IsVisibleProperty, "CheckMarkVisible");
                resultLayout.Children.Add(successImage);

                var errorImage = new TintedImage
                {
                    Source = ResolveImage("error.svg"),
                    Margin = new Thickness(0, 0, 16, 0),
                    Style = (Style)FindResource("ListItemCheckMarkImageStyle")
                };
                errorImage.SetBinding(VisualElement.IsVisibleProperty, "ErrorIconVisible");
                // The tint is a dynamic resource, so it follows a later change to the "RedAlert"
                // resource without rebuilding the row.
                errorImage.SetDynamicResource(TintedImage.TintColorProperty, "RedAlert");
                resultLayout.Children.Add(errorImage);
                deviceGrid.Children.Add(resultLayout);

                itemStackLayout.Children.Add(deviceGrid);

                var rulesLayout = new StackLayout { Style = (Style)FindResource("BaseStackLayoutStyle") };
                // The whole rules section, arrows and list together, is shown only when the item
                // reports IsRulesPresent.
                rulesLayout.SetBinding(VisualElement.IsVisibleProperty, "IsRulesPresent");

                var expandImage = new TintedImage
                {
                    Source = ResolveImage("arrow_down_without_tail.svg"),
                    Margin = new Thickness(0, 0),
                    Style = (Style)FindResource("PrimaryColorBaseLegendImageStyle")
                };
                // The down arrow derives its visibility from IsTapped through the "boolconverter"
                // resource, whereas the up arrow below binds IsTapped directly; both arrows bind
                // ShowRulesListCommand with the row item, so either tap goes to the same command.
                expandImage.SetBinding(VisualElement.IsVisibleProperty,
                    new Binding("IsTapped", converter: (IValueConverter)FindResource("boolconverter")));
                expandImage.HorizontalOptions = LayoutOptions.Center;
                var expandTap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
                expandTap.SetBinding(TapGestureRecognizer.CommandProperty,
                    new Binding("BindingContext.ShowRulesListCommand", source: FindReference("listPairingDevices")));
                expandTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
                expandImage.GestureRecognizers.Add(expandTap);
                rulesLayout.Children.Add(expandImage);

                var collapseImage = new TintedImage
                {
                    Source = ResolveImage("arrow_up_without_tail.svg"),
                    Margin = new Thickness(0, 0),
                    Style = (Style)FindResource("PrimaryColorBaseLegendImageStyle"),
                    HorizontalOptions = LayoutOptions.Center
                };
                collapseImage.SetBinding(VisualElement.IsVisibleProperty, "IsTapped");
                var collapseTap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
                collapseTap.SetBinding(TapGestureRecognizer.CommandProperty,
                    new Binding("BindingContext.ShowRulesListCommand", source: FindReference("listPairingDevices")));
                collapseTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, ".");
                collapseImage.GestureRecognizers.Add(collapseTap);
                rulesLayout.Children.Add(collapseImage);

                // The inner StackLayout acts as a bindable list: one child per entry in
                // TemplateList, built with the rules template set further down, and shown only
                // while IsTapped is true.
                listView.SetBinding(BindableLayout.ItemsSourceProperty, "TemplateList");
                listView.HorizontalOptions = LayoutOptions.FillAndExpand;
                listView.Spacing = 0;
                listView.Margin = new Thickness(20, 8, 20, 16);
                listView.SetBinding(VisualElement.IsVisibleProperty, "IsTapped");

                var rulesTemplate = new DataTemplate();
                // parentValues is built innermost first, this level's template, list, rules
                // layout, item layout and frame, followed by the outer chain, and root is passed
                // on so the nested template resolves resources and names against the same page.
                var ruleItemTemplate = new RuleItemTemplate
                {
                    parentValues = new object[] { rulesTemplate, listView, rulesLayout, itemStackLayout, frame }
                        .Concat(parentValues)
                        .ToArray(),
                    root = root
                };
                ((IDataTemplate)rulesTemplate).LoadTemplate = ruleItemTemplate.LoadDataTemplate;
                // One RuleItemTemplate instance serves all rule rows of this device row, because
                // its LoadDataTemplate is the delegate the DataTemplate calls for each rule.
                BindableLayout.SetItemTemplate(listView, rulesTemplate);
                rulesLayout.Children.Add(listView);
                itemStackLayout.Children.Add(rulesLayout);

                progressBar.HorizontalOptions = LayoutOptions.FillAndExpand;
                progressBar.VerticalOptions = LayoutOptions.End;
                // Only Android gets an explicit 4-unit height and ScaleY of 1; other platforms
                // keep the ProgressBar's defaults.
                if (Device.RuntimePlatform == Device.Android)
                {
                    progressBar.HeightRequest = 4;
                    progressBar.ScaleY = 1;
                }
                // Both the fill amount and its color come from the item, so the view model
                // controls the bar's color as well as its progress.
                progressBar.SetBinding(ProgressBar.ProgressProperty, "PairingProgress");
                progressBar.SetBinding(ProgressBar.ProgressColorProperty, "ProgressBarColor");
                itemStackLayout.Children.Add(progressBar);

                frame.Content = itemStackLayout;
                return frame;
            }

            /// <summary>
            /// Looks in the root element's Resources first and falls back to the application-wide
            /// dictionary, so a page-level resource overrides an application one with the same key.
            /// </summary>
            private object FindResource(string key)
            {
                if (root != null && root.Resources.TryGetValue(key, out var value))
                {
                    return value;
                }

                // The ResourceDictionary indexer throws KeyNotFoundException when the key is in
                // neither dictionary.
                return Application.Current.Resources[key];
            }

            /// <summary>
            /// Unlike FindResource, this does not check root for null, so it needs root to be set;
            /// it returns null when no element has that name.
            /// </summary>
            private object FindReference(string name)
            {
                return root.FindByName<object>(name);
            }

            private static ImageSource ResolveImage(string source)
            {
                // The image extension is evaluated directly with a null service provider, and its
                // result is cast to ImageSource.
                return (ImageSource)new ImageResolverExtension { Source = source }.ProvideValue(null);
            }
        }
    }
}
