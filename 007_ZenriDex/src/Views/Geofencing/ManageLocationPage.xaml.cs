/*
 * Builds a location-management screen entirely in code: a geolocation row, a row for this phone
 * and a list of other phones, all bound to a ManageLocationViewModel. The constructor builds the
 * controls first and then sets the view model as BindingContext, so bindings resolve once it is
 * assigned. Appearing and disappearing are forwarded to the view model. Rows of the other-phones
 * list come from OtherPhoneItemTemplate, which finds the list layout through the page's name scope
 * so each row's taps reach the view model's commands.
 */
using System;
using System.Collections.Generic;
using ZenriDex.Controls;
using ZenriDex.Helper;
using ZenriDex.ViewModels.Geofencing;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.Geofencing
{
    public partial class ManageLocationPage : ContentPage
    {
        /// <summary>
        /// These three fields are assigned only at the end of InitializeComponent.
        /// </summary>
        private StackLayout LocationLayout;
        private StackLayout MyPhoneLayout;
        private StackLayout OtherPhonesLayout;

        private ManageLocationViewModel viewModel;

        /// <summary>
        /// isModal goes to the view model, and the close toolbar item's visibility is bound to its
        /// IsModal property.
        /// </summary>
        public ManageLocationPage(bool isModal = false)
        {
            InitializeComponent();

            viewModel = new ManageLocationViewModel(Navigation, isModal);

            BindingContext = viewModel;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Notifies the view model every time the page becomes visible, not only on first
            // display.
            viewModel.OnViewModelActiveAsync(this, EventArgs.Empty);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            viewModel.OnViewModelInactiveAsync(this, EventArgs.Empty);
        }

        /// <summary>
        /// The tap commands bind to "BindingContext.X" on their section layout, which inherits the
        /// page's view model. The resource "boolConvert" inverts IsThisPhoneAdded and
        /// IsOtherPhonesNotAdded, so each paired control shows in exactly one state. For example,
        /// when IsThisPhoneAdded is false, the add-favourite image and the not-added message show
        /// while the arrow and status label hide. The frame's DataTriggers then switch its padding
        /// to 0,10. "OtherPhonesLayout" is registered in the page's name scope so that template
        /// rows can find it.
        /// </summary>
        private void InitializeComponent()
        {
            var boolConvert = new InverseBoolConverter();
            Resources = new ResourceDictionary();
            Resources.Add("boolConvert", boolConvert);
            SetValue(Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.UseSafeAreaProperty, true);
            Title = Translate("manage_location_page_title");
            SetDynamicResource(BackgroundColorProperty, "DefaultPageBackgroundColor");

            var closeItem = new BindableToolbarItem { Text = Translate("z_wave_device_replace_status_close") };
            closeItem.SetBinding(BindableToolbarItem.IsVisibleProperty, "IsModal");
            closeItem.SetBinding(MenuItem.CommandProperty, "ClosePopupCommand");
            ToolbarItems.Add(closeItem);

            var rootGrid = new Grid();
            var scrollView = new ScrollView();
            scrollView.SetValue(Grid.RowProperty, 0);
            var contentLayout = new StackLayout
            {
                Style = GetStyle("BaseStackLayoutStyle"),
                HorizontalOptions = LayoutOptions.FillAndExpand
            };

            // Geolocation section
            var locationLayout = new StackLayout { Style = GetStyle("BaseStackLayoutStyle") };
            locationLayout.StyleId = "LocationLayout";
            var locationHeader = new Label
            {
                Text = Translate("location_title"),
                Style = GetStyle("GroupHeaderLabelStyle"),
                Margin = new Thickness(16, 25, 23, 5)
            };
            locationLayout.Children.Add(locationHeader);

            var locationFrame = new Frame
            {
                Padding = new Thickness(0, 10),
                Style = GetStyle("ListItemContainerFrameStyle"),
                MinimumHeightRequest = 50
            };
            var locationTap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
            locationTap.SetBinding(TapGestureRecognizer.CommandProperty,
                new Binding("BindingContext.GeoLocationSelectedCommand", source: locationLayout));
            locationFrame.GestureRecognizers.Add(locationTap);

            var locationGrid = new Grid
            {
                ColumnDefinitions = (ColumnDefinitionCollection)new ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString("Auto,*,Auto"),
                Margin = new Thickness(12, 6, 12, 6)
            };
            var geolocationLabel = new Label
            {
                Text = Translate("geolocation"),
                Style = GetStyle("ListeItemHeaderSmallerFontLabelStyle")
            };
            geolocationLabel.SetValue(Grid.ColumnProperty, 0);
            locationGrid.Children.Add(geolocationLabel);

            var geolocationStatusLabel = new Label
            {
                LineBreakMode = LineBreakMode.WordWrap,
                Style = GetStyle("ListeItemTelemetryLabelStyle"),
                HorizontalOptions = LayoutOptions.End
            };
            geolocationStatusLabel.SetValue(Grid.ColumnProperty, 1);
            geolocationStatusLabel.SetBinding(Label.FormattedTextProperty, "GeoLocationConfiguredStatus");
            locationGrid.Children.Add(geolocationStatusLabel);

            var locationArrow = new TintedImage
            {
                Source = ResolveImage("list_arrowright.svg"),
                Style = GetStyle("ArrowGrayColorListItemArrowImageStyle")
            };
            locationArrow.SetValue(Grid.ColumnProperty, 2);
            locationGrid.Children.Add(locationArrow);

            locationFrame.Content = locationGrid;
            locationLayout.Children.Add(locationFrame);
            contentLayout.Children.Add(locationLayout);

            // This phone section
            var myPhoneLayout = new StackLayout { Style = GetStyle("BaseStackLayoutStyle") };
            myPhoneLayout.StyleId = "MyPhoneLayout";
            var myPhoneHeader = new Label
            {
                Text = Translate("this_phone_manage_location"),
                Style = GetStyle("GroupHeaderLabelStyle"),
                Margin = new Thickness(16, 25, 23, 5)
            };
            myPhoneLayout.Children.Add(myPhoneHeader);

            var myPhoneContent = new StackLayout { Spacing = 0 };
            var myPhoneFrame = new Frame
            {
                Padding = new Thickness(0),
                Style = GetStyle("ListItemContainerFrameStyle")
            };
            var notAddedTrigger = new DataTrigger(typeof(Frame))
            {
                Binding = new Binding("IsThisPhoneAdded"),
                Value = "False"
            };
            notAddedTrigger.Setters.Add(new Setter { Property = Xamarin.Forms.Layout.PaddingProperty, Value = new Thickness(0, 10) });
            myPhoneFrame.Triggers.Add(notAddedTrigger);
            var addedTrigger = new DataTrigger(typeof(Frame))
            {
                Binding = new Binding("IsThisPhoneAdded"),
                Value = "True"
            };
            addedTrigger.Setters.Add(new Setter { Property = Xamarin.Forms.Layout.PaddingProperty, Value = new Thickness(0) });
            myPhoneFrame.Triggers.Add(addedTrigger);

            var myPhoneTap = new TapGestureRecognizer { NumberOfTapsRequired = 1 };
            myPhoneTap.SetBinding(TapGestureRecognizer.CommandProperty,
                new Binding("BindingContext.MyPhoneSelectedCommand", source: myPhoneLayout));
            myPhoneTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, "MyPhone");
            myPhoneFrame.GestureRecognizers.Add(myPhoneTap);

            var myPhoneGrid = new Grid
            {
                ColumnDefinitions = (ColumnDefinitionCollection)new ColumnDefinitionCollectionTypeConverter().ConvertFromInvariantString("Auto,*"),
                Style = GetStyle("ImageHeaderAndArrowContainerGridStyle"),
                Margin = new Thickness(12, 6, 12, 6)
            };

            var myPhoneTextLayout = new StackLayout
            {
                Margin = new Thickness(2, 0, 0, 0),
                Style = GetStyle("VerticalCenteredStackLayoutStyle")
            };
            myPhoneTextLayout.SetValue(Grid.RowProperty, 0);
            myPhoneTextLayout.SetValue(Grid.ColumnProperty, 0);
            var myPhoneNameLabel = new Label { Style = GetStyle("ListeItemHeaderSmallerFontLabelStyle") };
            myPhoneNameLabel.SetBinding(Label.TextProperty, "MyPhone.Name");
            myPhoneTextLayout.Children.Add(myPhoneNameLabel);
            var myPhoneStatusLabel = new Label { Style = GetStyle("ListeItemSubtextLabelStyle") };
            myPhoneStatusLabel.SetBinding(Label.TextProperty, "MyPhone.PhoneStatus");
            myPhoneStatusLabel.SetBinding(IsVisibleProperty, "IsThisPhoneAdded");
            myPhoneTextLayout.Children.Add(myPhoneStatusLabel);
            myPhoneGrid.Children.Add(myPhoneTextLayout);

            var myPhoneArrow = new TintedImage
            {
                Source = ResolveImage("list_arrowright.svg"),
                Style = GetStyle("ArrowGrayColorListItemArrowImageStyle")
            };
            myPhoneArrow.SetValue(Grid.RowProperty, 0);
            myPhoneArrow.SetValue(Grid.ColumnProperty, 1);
            myPhoneArrow.SetBinding(IsVisibleProperty, "IsThisPhoneAdded");
            myPhoneGrid.Children.Add(myPhoneArrow);

            var addFavouriteImage = new TintedImage
            {
                Source = ResolveImage("add_favourite.svg"),
                Style = GetStyle("ListItemArrowImageStyle")
            };
            addFavouriteImage.SetValue(Grid.RowProperty, 0);
            addFavouriteImage.SetValue(Grid.ColumnProperty, 1);
            addFavouriteImage.SetBinding(IsVisibleProperty, new Binding("IsThisPhoneAdded", converter: boolConvert));
            myPhoneGrid.Children.Add(addFavouriteImage);

            myPhoneFrame.Content = myPhoneGrid;
            myPhoneContent.Children.Add(myPhoneFrame);

            var phoneAddedLabel = new Label
            {
                Margin = new Thickness(16, 0),
                Text = Translate("this_phone_added_message"),
                Style = GetStyle("ListeItemSubtextLabelStyle")
            };
            phoneAddedLabel.SetBinding(IsVisibleProperty, "IsThisPhoneAdded");
            myPhoneContent.Children.Add(phoneAddedLabel);

            var phoneNotAddedLabel = new Label
            {
                Margin = new Thickness(16, 0),
                Text = Translate("this_phone_not_added_message"),
                Style = GetStyle("ListeItemSubtextLabelStyle")
            };
            phoneNotAddedLabel.SetBinding(IsVisibleProperty, new Binding("IsThisPhoneAdded", converter: boolConvert));
            myPhoneContent.Children.Add(phoneNotAddedLabel);

            myPhoneLayout.Children.Add(myPhoneContent);
            contentLayout.Children.Add(myPhoneLayout);

            // Other phones section
            var otherPhonesHeader = new Label
            {
                Text = Translate("other_phones_manage_location"),
                Style = GetStyle("GroupHeaderLabelStyle"),
                Margin = new Thickness(16, 25, 23, 5)
            };
            contentLayout.Children.Add(otherPhonesHeader);

            var otherPhonesMessage = new MessageControl { Margin = new Thickness(16, 16, 16, 16) };
            otherPhonesMessage.SetValue(MessageControl.MessageStyleProperty, MessageControl.MessageType.Standard);
            otherPhonesMessage.SetValue(MessageControl.MessageLevelProperty, MessageControl.MessageLevelEnum.Info);
            otherPhonesMessage.Text = Translate("other_phone_not_added_message");
            otherPhonesMessage.SetValue(MessageControl.TitleProperty, "");
            otherPhonesMessage.Image = ResolveImage("hint.svg");
            otherPhonesMessage.SetBinding(IsVisibleProperty, "IsOtherPhonesNotAdded");
            otherPhonesMessage.HorizontalOptions = LayoutOptions.FillAndExpand;
            contentLayout.Children.Add(otherPhonesMessage);

            var otherPhonesLayout = new StackLayout { Style = GetStyle("BaseStackLayoutStyle") };
            otherPhonesLayout.StyleId = "OtherPhonesLayout";
            otherPhonesLayout.SetBinding(BindableLayout.ItemsSourceProperty, "OtherPhones");
            otherPhonesLayout.SetBinding(IsVisibleProperty, new Binding("IsOtherPhonesNotAdded", converter: boolConvert));
            var otherPhoneTemplate = new DataTemplate();
            var templateLoader = new OtherPhoneItemTemplate
            {
                parentValues = new object[] { otherPhoneTemplate, otherPhonesLayout, contentLayout, scrollView, rootGrid, this },
                root = this
            };
            ((Xamarin.Forms.Internals.IDataTemplate)otherPhoneTemplate).LoadTemplate = templateLoader.LoadDataTemplate;
            otherPhonesLayout.SetValue(BindableLayout.ItemTemplateProperty, otherPhoneTemplate);
            contentLayout.Children.Add(otherPhonesLayout);

            scrollView.Content = contentLayout;
            rootGrid.Children.Add(scrollView);

            var nameScope = new Xamarin.Forms.Internals.NameScope();
            Xamarin.Forms.Internals.NameScope.SetNameScope(this, nameScope);
            ((Xamarin.Forms.Internals.INameScope)nameScope).RegisterName("OtherPhonesLayout", otherPhonesLayout);

            LocationLayout = locationLayout;
            MyPhoneLayout = myPhoneLayout;
            OtherPhonesLayout = otherPhonesLayout;

            Content = rootGrid;
        }

        /// <summary>
        /// Resolves a localisation key through TranslateExtension with no service provider.
        /// </summary>
        private static string Translate(string key)
        {
            return (string)new TranslateExtension { Text = key }.ProvideValue(null);
        }

        private static ImageSource ResolveImage(string source)
        {
            return (ImageSource)new ImageResolverExtension { Source = source }.ProvideValue(null);
        }

        /// <summary>
        /// Reads the style from application resources only and casts it to Style.
        /// </summary>
        private static Style GetStyle(string key)
        {
            return (Style)Application.Current.Resources[key];
        }

        private sealed partial class OtherPhoneItemTemplate {
            /// <summary>
            /// Holds the template, list layout, content layout, scroll view, grid and page,
            /// searched in that order by the lookups below.
            /// </summary>
            internal object[] parentValues;
            internal ManageLocationPage root;

            /// <summary>
            /// Runs once per item in OtherPhones. The "." bindings pass the item itself as the
            /// command parameter. Delete taps go to DeletePhone, while taps on the text and on the
            /// arrow both go to OtherPhoneSelectedCommand.
            /// </summary>
            internal object LoadDataTemplate() {
                var frame = new Frame();
                // A fresh name scope keeps each row's names separate from the page's.
                global::Xamarin.Forms.Internals.NameScope.SetNameScope(frame, new global::Xamarin.Forms.Internals.NameScope());
                frame.Padding = new Thickness(0);
                frame.Style = (Style)FindStaticResource("ListItemContainerFrameStyle");

                var grid = new Grid();
                grid.Style = (Style)FindStaticResource("ImageHeaderAndArrowContainerGridStyle");
                grid.Margin = new Thickness(12, 6);

                var deleteImage = new TintedImage();
                Grid.SetColumn(deleteImage, 0);
                deleteImage.Source = ResolveImage("delete_not_filled.svg");
                deleteImage.Style = (Style)FindStaticResource("UserControlLeftMarginIconStyle");
                deleteImage.SetDynamicResource(TintedImage.TintColorProperty, "RedAlert");
                var deleteTap = new TapGestureRecognizer();
                deleteTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.DeletePhone", source: FindReference("OtherPhonesLayout")));
                deleteTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                deleteImage.GestureRecognizers.Add(deleteTap);
                grid.Children.Add(deleteImage);

                var textLayout = new StackLayout();
                Grid.SetColumn(textLayout, 1);
                textLayout.Style = (Style)FindStaticResource("VerticalCenteredStackLayoutStyle");
                var textTap = new TapGestureRecognizer();
                textTap.NumberOfTapsRequired = 1;
                textTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.OtherPhoneSelectedCommand", source: FindReference("OtherPhonesLayout")));
                textTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                textLayout.GestureRecognizers.Add(textTap);

                var nameLabel = new Label();
                nameLabel.SetBinding(Label.TextProperty, new Binding("Name"));
                nameLabel.Style = (Style)FindStaticResource("ListeItemHeaderSmallerFontLabelStyle");
                textLayout.Children.Add(nameLabel);

                var statusLabel = new Label();
                statusLabel.SetBinding(Label.TextProperty, new Binding("PhoneStatus"));
                statusLabel.Style = (Style)FindStaticResource("ListeItemSubtextLabelStyle");
                textLayout.Children.Add(statusLabel);
                grid.Children.Add(textLayout);

                var arrowImage = new TintedImage();
                Grid.SetColumn(arrowImage, 2);
                arrowImage.Source = ResolveImage("list_arrowright.svg");
                arrowImage.Style = (Style)FindStaticResource("ArrowGrayColorListItemArrowImageStyle");
                var arrowTap = new TapGestureRecognizer();
                arrowTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("BindingContext.OtherPhoneSelectedCommand", source: FindReference("OtherPhonesLayout")));
                arrowTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                arrowImage.GestureRecognizers.Add(arrowTap);
                grid.Children.Add(arrowImage);

                frame.Content = grid;
                return frame;
            }

            /// <summary>
            /// Page resources hold only "boolConvert", so a key such as
            /// "ListItemContainerFrameStyle" falls through to Application.Current.Resources. A key
            /// absent from both places throws.
            /// </summary>
            private object FindStaticResource(string key) {
                foreach (var parent in parentValues) {
                    if (parent is VisualElement element && element.Resources != null && element.Resources.TryGetValue(key, out var value))
                        return value;
                }
                if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out var appValue))
                    return appValue;
                throw new KeyNotFoundException($"StaticResource not found for key {key}");
            }

            /// <summary>
            /// Of the stored objects, the page is the one given a name scope in
            /// InitializeComponent. So "OtherPhonesLayout" is found there, and any other name
            /// throws.
            /// </summary>
            private object FindReference(string name) {
                foreach (var parent in parentValues) {
                    if (parent is BindableObject bindable) {
                        var scope = global::Xamarin.Forms.Internals.NameScope.GetNameScope(bindable);
                        var found = scope?.FindByName(name);
                        if (found != null)
                            return found;
                    }
                }
                throw new KeyNotFoundException($"Can not find the object referenced by {name}");
            }

            private static ImageSource ResolveImage(string source) {
                // Unlike the page's ResolveImage, this passes a new XamlServiceProvider instead of
                // null.
                return (ImageSource)new ImageResolverExtension { Source = source }.ProvideValue(new global::Xamarin.Forms.Xaml.Internals.XamlServiceProvider());
            }
        }
    }
}
