/*
 * Creates a home: the page binds itself to a CreateHomesViewModel and tells it when the page
 * appears or disappears. Each room in the bindable list is drawn by an item template built in
 * code: a frame holding an icon, the room name and a delete image. Tapping the delete image runs
 * the list's RemoveRoomCommand with that room as the parameter. Assigning a list to newRoom
 * appends its rooms through the view model's AddRoomsToList.
 */
#pragma warning disable CS0612
using FFImageLoading.Forms;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZenriDex.Controls;
using ZenriDex.Helper;
using ZenriDex.Models.Settings;
using ZenriDex.ViewModels.Homes;
using ZenriDex.Views.Rooms;

namespace ZenriDex.Views.Homes
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CreateHomesPage : ContentPage, IGetRoomModelParentPage
    {
        public CreateHomesPage(string deviceId = null)
        {
            InitializeComponent();
            // The factory runs once per realized item, and each template gets this page in
            // parentValues so FindResource and FindList can reach the page's resources and its
            // element named "list".
            BindableLayout.SetItemTemplate(list, new DataTemplate(() => new RoomItemTemplate { parentValues = new object[] { this } }.LoadDataTemplate()));
            // A null deviceId, the default, is passed through unchanged.
            BindingContext = new CreateHomesViewModel(deviceId);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            ViewModel.OnViewModelActiveAsync(this, EventArgs.Empty);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            ViewModel.OnViewModelInactiveAsync(this, EventArgs.Empty);
        }

        /// <summary>
        /// Throws InvalidCastException if BindingContext is set to another type, and yields null if
        /// BindingContext is null.
        /// </summary>
        public CreateHomesViewModel ViewModel =>
            (CreateHomesViewModel) BindingContext;

        public List<RoomsDraggableModel> newRoom
        {
            // The getter always returns null, so only assignment does anything here.
            get => null;
            set => ViewModel.AddRoomsToList(value);
        }

        private sealed partial class RoomItemTemplate
        {
            internal object[] parentValues;

            // Item template of the room list: icon, room name and a delete button.
            internal object LoadDataTemplate()
            {
                var frame = new Frame
                {
                    Style = (Style)FindResource("BaseFrameStyle"),
                    Margin = new Thickness(0d, 0d, 0d, 10d)
                };

                var stack = new StackLayout
                {
                    Style = (Style)FindResource("BaseHorizontalStackLayoutStyle")
                };

                var iconImage = new TintedImage();
                iconImage.SetBinding(CachedImage.SourceProperty,
                    new Binding("Icon", converter: (IValueConverter)FindResource("stringToSvgImageSourceConverter")));
                iconImage.Style = (Style)FindResource("PrimaryColorListItemLegendImageStyle");
                iconImage.HeightRequest = 24d;
                iconImage.WidthRequest = 24d;
                stack.Children.Add(iconImage);

                var nameLabel = new Label();
                nameLabel.SetBinding(Label.TextProperty, new Binding("Name"));
                nameLabel.Style = (Style)FindResource("ListeItemHeaderLabelStyle");
                stack.Children.Add(nameLabel);

                var deleteImage = new TintedImage
                {
                    HorizontalOptions = LayoutOptions.End
                };
                // The resolver is given no service provider and only the source name.
                deleteImage.Source = (ImageSource)new ImageResolverExtension { Source = "delete.svg" }.ProvideValue(null);
                // A dynamic resource, so the tint follows any later change to "RedAlert".
                deleteImage.SetDynamicResource(TintedImage.TintColorProperty, "RedAlert");
                deleteImage.Style = (Style)FindResource("ArrowGrayColorArrowRightIconStyle");
                deleteImage.HeightRequest = 24d;
                deleteImage.WidthRequest = 24d;

                var tapGesture = new TapGestureRecognizer();
                // Binds to the list's BindingContext rather than the row's, because the row's
                // BindingContext is the room item, which does not hold the command.
                tapGesture.SetBinding(TapGestureRecognizer.CommandProperty,
                    new Binding("BindingContext.RemoveRoomCommand", source: FindList()));
                // "." passes the room item itself as the command parameter.
                tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                tapGesture.NumberOfTapsRequired = 1;
                deleteImage.GestureRecognizers.Add(tapGesture);
                stack.Children.Add(deleteImage);

                frame.Content = stack;
                return frame;
            }

            private object FindList()
            {
                // Returns null if parentValues is null or holds no CreateHomesPage, and the
                // binding source is then null.
                var page = parentValues?.OfType<CreateHomesPage>().FirstOrDefault();
                return page?.FindByName("list");
            }

            /// <summary>
            /// Looks in each VisualElement in parentValues, in order, then in application
            /// resources. Returns null if the key is found nowhere, so the callers' casts then
            /// yield a null style or converter.
            /// </summary>
            private object FindResource(string key)
            {
                if (parentValues != null)
                {
                    foreach (var parent in parentValues.OfType<VisualElement>())
                    {
                        if (parent.Resources != null && parent.Resources.TryGetValue(key, out var value))
                            return value;
                    }
                }
                if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out var appValue))
                    return appValue;
                return null;
            }
        }
    }
}
