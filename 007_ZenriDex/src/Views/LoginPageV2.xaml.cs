/*
 * Builds a full-screen onboarding page in code: a muted looping background video, a swipeable
 * carousel of slides over it, a page indicator, and two bottom buttons bound to view model
 * commands. InitializeComponent creates five slide templates and hands them to a
 * LoginCarouselPageSelector, which the carousel uses for every item of the view model's
 * CarouselItemSource. The lifecycle overrides start and pause the video and tell the view model
 * when the page becomes active or inactive. OnSizeAllocated reloads the carousel or the video when
 * the page size really changes. Carousel position changes show or hide the view model's GIF around
 * the slide it reports through GetGifPos, and every template resolves styles through FindStyle,
 * page resources first.
 */
using FFImageLoading.Cache;
using FFImageLoading.Forms;
using FFImageLoading.Svg.Forms;
using Xamarin.CommunityToolkit.Core;
using Xamarin.CommunityToolkit.UI.Views;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Essentials;
using Xamarin.Forms.Xaml;
using ZenriDex.Controls;
using ZenriDex.Helper;
using ZenriDex.ViewModels;
using System;
using System.Linq;
using Xamarin;

namespace ZenriDex.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoginPageV2 : ContentPage
    {
        /// <summary>
        /// Builds the page and creates its own LoginPageV2ViewModel as BindingContext. It seeds the
        /// cached width and height from the current main page, so a first OnSizeAllocated at that
        /// same size skips the reload branch.
        /// </summary>
        public LoginPageV2(bool openLogin = false)
        {
            // Must run first, because it creates mediaElement, carousel and indicatorview.
            // OnAppearing, OnSizeAllocated and OnDisappearing use these without null checks.
            InitializeComponent();
            var viewModel = new LoginPageV2ViewModel();
            BindingContext = viewModel;

            var mainDisplayInfo = DeviceDisplay.MainDisplayInfo;
            // Application.Current.MainPage must already be set when this constructor runs, since
            // its Height and Width are read directly.
            height = Application.Current.MainPage.Height;
            width = Application.Current.MainPage.Width;
        }

        /// <summary>
        /// Assigned only in InitializeComponent: the looping background video that sits beneath the
        /// carousel.
        /// </summary>
        private MediaElement mediaElement;
        private CarouselView carousel;
        private IndicatorView indicatorview;

        /// <summary>
        /// Takes an existing view model instead of creating one. Width and height stay 0 here, so
        /// the first OnSizeAllocated with a real size always takes the reload branch.
        /// </summary>
        public LoginPageV2 (LoginPageV2ViewModel viewModel)
		{
			InitializeComponent ();
            BindingContext = viewModel;
		}

        /// <summary>
        /// Value returned by the view model's GetGifPos, or null when no slide drives the GIF. The
        /// GIF slide is the one at carousel index gifPos - 1.
        /// </summary>
        private int? gifPos;
        /// <summary>
        /// Last size seen by OnSizeAllocated, compared there to detect an actual change rather than
        /// a repeated layout pass.
        /// </summary>
        private double height;
        private double width;

        /// <summary>
        /// Runs each time the page shows. It notifies the view model, then refreshes gifPos so a
        /// new value applies from the next swipe, then resumes the video that OnDisappearing
        /// paused.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            ((LoginPageV2ViewModel)BindingContext).OnViewModelActiveAsync(this, EventArgs.Empty);

            gifPos = ((LoginPageV2ViewModel)BindingContext).GetGifPos();

            mediaElement.Play();
        }

        /// <summary>
        /// Reacts only when the width or height differs from the cached values. For example,
        /// rotating from 400x800 to 800x400 reloads once, and a repeated call at 800x400 does
        /// nothing.
        /// </summary>
        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            // Every platform other than Android rebuilds the carousel items; Android reloads the
            // video instead.
            if (Device.RuntimePlatform != "Android")
            {
                if (this.width != width || this.height != height)
                {
                    this.width = width;
                    this.height = height;
                    // Swapping in an empty sequence and then the saved one makes the carousel
                    // recreate its slide views at the new size. The position is saved before and
                    // restored after, so the user stays on the same slide.
                    int position = carousel.Position;
                    var itemsSource = carousel.ItemsSource;
                    carousel.ItemsSource = Enumerable.Empty<ContentView>();
                    carousel.ItemsSource = itemsSource;
                    carousel.Position = position;
                }
            }
            else
            {
                if (this.width != width || this.height != height)
                {
                    this.width = width;
                    this.height = height;
                    // Clearing and reassigning the same Source reloads the video, and Play
                    // restarts it afterwards.
                    var source = mediaElement.Source;
                    mediaElement.Source = null;
                    mediaElement.Source = source;
                    mediaElement.Play();
                }
            }
        }


        /// <summary>
        /// Pauses the background video and tells the view model the page is inactive; OnAppearing
        /// reverses both.
        /// </summary>
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            ((LoginPageV2ViewModel)BindingContext).OnViewModelInactiveAsync(this, EventArgs.Empty);

            mediaElement.Pause();
        }

        /// <summary>
        /// Hides the GIF when the user leaves the slide at index gifPos - 1 and shows it on arrival
        /// there. With gifPos 3, moving 2→3 calls HideGif and moving 1→2 calls ShowGif. Does
        /// nothing while gifPos is null.
        /// </summary>
        private void carouselView_PositionChanged(object sender, PositionChangedEventArgs e)
        {

            if (gifPos != null)
            {
                if (e.PreviousPosition == gifPos - 1)
                {
                    ((LoginPageV2ViewModel)BindingContext).HideGif();
                }
                if (e.CurrentPosition == gifPos - 1)
                {
                    ((LoginPageV2ViewModel)BindingContext).ShowGif();
                }
            }
        }

		/// <summary>
		/// Builds the visual tree by hand. Resources holds the five slide templates under keys A to
		/// E, an InverseBoolConverter and the selector. Root rows are star-sized 60:5:12, so a
		/// 770-unit-high page gets rows of 600, 50 and 120. Video and carousel span all rows, the
		/// indicator sits in row 1 and the buttons in row 2. Children are added as video, carousel,
		/// indicator, buttons, so each draws above the previous one. The indicator is
		/// input-transparent, so swipes on it reach the carousel.
		/// </summary>
		private void InitializeComponent()
		{
			var resources = new ResourceDictionary();
			var videoPageTemplate = new DataTemplate(LoadVideoPageTemplate);
			var brandShowcasePageTemplate = new DataTemplate(LoadBrandShowcasePageTemplate);
			var textPageTemplate = new DataTemplate(LoadTextPageTemplate);
			var iconListTemplate = new DataTemplate(LoadIconListTemplate);
			var questionsTemplate = new DataTemplate(LoadQuestionsTemplate);
			resources.Add("A", videoPageTemplate);
			resources.Add("B", brandShowcasePageTemplate);
			resources.Add("C", textPageTemplate);
			resources.Add("D", iconListTemplate);
			resources.Add("E", questionsTemplate);
			resources.Add("boolconverter", new InverseBoolConverter());

			var selector = new LoginCarouselPageSelector
			{
				VideoPageTemplate = videoPageTemplate,
				IconListTemplate = iconListTemplate,
				TextPageTemplate = textPageTemplate,
				BrandShowcasePageTemplate = brandShowcasePageTemplate,
				QuestionsTemplate = questionsTemplate
			};
			resources.Add("selector", selector);

			NavigationPage.SetHasNavigationBar(this, false);
			Resources = resources;
			Style = (Style)Application.Current.Resources["LoginPageBackgroundStyle"];

			var rootGrid = new Grid
			{
				Padding = new Thickness(0),
				Margin = new Thickness(0)
			};
			rootGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(60, GridUnitType.Star) });
			rootGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(5, GridUnitType.Star) });
			rootGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(12, GridUnitType.Star) });

			mediaElement = new MediaElement
			{
				IsLooping = true,
				AutoPlay = true,
				IsVisible = true,
				Volume = 0d,
				Source = (MediaSource)new MediaSourceConverter().ConvertFromInvariantString("ms-appx:///backgroundslide1.mp4"),
				Aspect = Aspect.AspectFill,
				ShowsPlaybackControls = false,
				VerticalOptions = LayoutOptions.FillAndExpand,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Margin = new Thickness(0)
			};
			Grid.SetRowSpan(mediaElement, 3);

			carousel = new CarouselView();
			indicatorview = new IndicatorView();

			Grid.SetRowSpan(carousel, 3);
			carousel.IsBounceEnabled = false;
			carousel.Loop = false;
			carousel.PositionChanged += carouselView_PositionChanged;
			carousel.VerticalOptions = LayoutOptions.FillAndExpand;
			carousel.HorizontalOptions = LayoutOptions.FillAndExpand;
			carousel.SetBinding(ItemsView.ItemsSourceProperty, "CarouselItemSource");
			carousel.HorizontalScrollBarVisibility = ScrollBarVisibility.Never;
			carousel.IndicatorView = indicatorview;
			carousel.ItemTemplate = selector;

			indicatorview.InputTransparent = true;
			Grid.SetRow(indicatorview, 1);
			indicatorview.VerticalOptions = LayoutOptions.Center;
			indicatorview.IndicatorColor = Color.FromHex("#D7DBE5");
			indicatorview.IndicatorSize = 10d;
			indicatorview.SelectedIndicatorColor = Color.FromHex("#0A5FFC");

			var buttonGrid = new Grid
			{
				VerticalOptions = LayoutOptions.Start,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Style = (Style)Application.Current.Resources["BottomActionButtonContainer"],
				BackgroundColor = Color.Transparent,
				ColumnSpacing = 10d
			};
			Grid.SetRow(buttonGrid, 2);
			buttonGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
			buttonGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

			var registerButton = new Button
			{
				FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Button)),
				Style = (Style)Application.Current.Resources["PrimaryButtonStyle"],
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand
			};
			Grid.SetColumn(registerButton, 0);
			registerButton.SetBinding(Button.CommandProperty, "InfoButtonClicked");
			registerButton.Text = (string)new TranslateExtension { Text = "login_page_register_button_text" }.ProvideValue(null);
			buttonGrid.Children.Add(registerButton);

			var loginButton = new Button
			{
				FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Button)),
				Style = (Style)Application.Current.Resources["SecondaryButtonStyle"],
				BackgroundColor = Color.White,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				VerticalOptions = LayoutOptions.FillAndExpand
			};
			Grid.SetColumn(loginButton, 1);
			loginButton.SetBinding(Button.CommandProperty, "LoginButtonClickCommand");
			loginButton.Text = (string)new TranslateExtension { Text = "login_page_login_button_text" }.ProvideValue(null);
			buttonGrid.Children.Add(loginButton);

			rootGrid.Children.Add(mediaElement);
			rootGrid.Children.Add(carousel);
			rootGrid.Children.Add(indicatorview);
			rootGrid.Children.Add(buttonGrid);

			Content = rootGrid;
		}

        /// <summary>
        /// Template A: each call builds a new DataTemplate and instantiates it at once, so every
        /// video slide gets its own set of views.
        /// </summary>
        private object LoadVideoPageTemplate() => CreateCarouselItemTemplate().CreateContent();

        /// <summary>
        /// Template B, whose views come from CreateSlideItemTemplate.
        /// </summary>
        private object LoadBrandShowcasePageTemplate() => CreateSlideItemTemplate().CreateContent();

        /// <summary>
        /// Template C: a nested class builds the views, so it receives this page as root to resolve
        /// styles through the static FindStyle.
        /// </summary>
        private object LoadTextPageTemplate() => new TextSlideTemplate { root = this }.LoadDataTemplate();

        /// <summary>
        /// Template E, whose views come from CreateQuestionsSlideTemplate.
        /// </summary>
        private object LoadQuestionsTemplate() => CreateQuestionsSlideTemplate().CreateContent();

        // Template D: the title and the ListEntries, each drawn by CreateSlideTemplate.
        private object LoadIconListTemplate()
        {
            // Rows are split 7:2 and only the scroll view is added, so it fills row 0 and the
            // bottom two ninths of the slide stay empty.
            var grid = new Grid
            {
                Style = FindStyle("VerticalHorizontalFilledPaddedGrid"),
                RowDefinitions = { new RowDefinition { Height = new GridLength(7, GridUnitType.Star) }, new RowDefinition { Height = new GridLength(2, GridUnitType.Star) } }
            };
            var title = new Label { Style = FindStyle("LoginWhiteHeaderUpperItemStyle") };
            title.SetBinding(Label.TextProperty, "Title");
            // Holds one child per ListEntries item, spaced 30 units apart and centred.
            var entries = new StackLayout { Style = FindStyle("TransparentListViewStyle"), Spacing = 30, BackgroundColor = Color.Transparent, HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.Center };
            entries.SetBinding(BindableLayout.ItemsSourceProperty, "ListEntries");
            BindableLayout.SetItemTemplate(entries, CreateSlideTemplate());
            // The black-backed title box sits above the entries. The whole column scrolls, with no
            // visible bar, when it is taller than row 0.
            grid.Children.Add(new ScrollView
            {
                Margin = new Thickness(20, 0),
                VerticalScrollBarVisibility = ScrollBarVisibility.Never,
                Content = new StackLayout { Children = { new StackLayout { Margin = new Thickness(0, 0, 0, 20), VerticalOptions = LayoutOptions.Center, HorizontalOptions = LayoutOptions.Center, BackgroundColor = Color.Black, Children = { title } }, entries } }
            });
            return grid;
        }

        /// <summary>
        /// Template for video slides. Three columns at 1:8:1 keep the content in the middle 80% of
        /// the width; two auto rows hold title and description, and a star row takes the rest.
        /// </summary>
        private DataTemplate CreateCarouselItemTemplate()
        {
            return new DataTemplate(() =>
            {
                var grid = new Grid();
                var segmentedButtonGroup = new SegmentedButtonGroup();

                // Each slide grid gets its own NameScope, so the name segmentedButtonGroup is
                // registered per slide instance and not on the page.
                var nameScope = new NameScope();
                NameScope.SetNameScope(grid, nameScope);
                ((INameScope)nameScope).RegisterName("segmentedButtonGroup", segmentedButtonGroup);
                if (segmentedButtonGroup.StyleId == null)
                {
                    segmentedButtonGroup.StyleId = "segmentedButtonGroup";
                }

                grid.RowDefinitions = new RowDefinitionCollection
                {
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = GridLength.Auto },
                    new RowDefinition { Height = new GridLength(1, GridUnitType.Star) }
                };
                grid.ColumnDefinitions = new ColumnDefinitionCollection
                {
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(8, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }
                };
                grid.Style = FindStyle("VerticalHorizontalFilledPaddedGrid");

                var headerLayout = new StackLayout
                {
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.Center,
                    BackgroundColor = Color.Black
                };
                Grid.SetColumn(headerLayout, 1);
                Grid.SetRow(headerLayout, 0);

                var titleLabel = new Label
                {
                    Style = FindStyle("LoginWhiteHeaderUpperItemStyle")
                };
                titleLabel.SetBinding(Label.TextProperty, "Title");
                headerLayout.Children.Add(titleLabel);
                grid.Children.Add(headerLayout);

                var descriptionLabel = new Label();
                Grid.SetRow(descriptionLabel, 1);
                Grid.SetColumn(descriptionLabel, 1);
                descriptionLabel.Style = FindStyle("BaseRegularLabelStyle");
                descriptionLabel.TextColor = Color.Black;
                descriptionLabel.FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label));
                descriptionLabel.SetBinding(Label.TextProperty, "Description");
                descriptionLabel.VerticalOptions = LayoutOptions.Start;
                descriptionLabel.HorizontalOptions = LayoutOptions.Center;
                descriptionLabel.HorizontalTextAlignment = TextAlignment.Center;
                grid.Children.Add(descriptionLabel);

                // Spans all three rows of the middle column and is added last, so the logo and the
                // segmented control are drawn centred over the title and description.
                var contentLayout = new StackLayout();
                Grid.SetRow(contentLayout, 0);
                Grid.SetColumn(contentLayout, 1);
                Grid.SetRowSpan(contentLayout, 3);
                contentLayout.VerticalOptions = LayoutOptions.Center;
                contentLayout.Style = FindStyle("BaseStackLayoutStyle");

                var logoImage = new TintedImage();
                logoImage.Source = (ImageSource)new ImageResolverExtension { Source = "nav_logo.svg" }.ProvideValue(null);
                logoImage.HeightRequest = 100d;

                // These bindings use the carousel as source with a "BindingContext." path because
                // each slide's own BindingContext is its item. TapCommand, LayoutVisibility and
                // SelectedIndex live on the page's view model, which the carousel inherits. The
                // carousel field is read when a slide is built, after InitializeComponent has
                // assigned it.
                var tapGestureRecognizer = new TapGestureRecognizer();
                tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty,
                    new Binding("BindingContext.TapCommand", source: carousel));
                logoImage.GestureRecognizers.Add(tapGestureRecognizer);
                contentLayout.Children.Add(logoImage);

                segmentedButtonGroup.Style = FindStyle("MainSegmentedControlStyle");
                segmentedButtonGroup.SetBinding(SegmentedButtonGroup.SourceProperty, "Buttons");
                segmentedButtonGroup.VerticalOptions = LayoutOptions.Center;
                segmentedButtonGroup.SetBinding(VisualElement.IsVisibleProperty,
                    new Binding("BindingContext.LayoutVisibility", source: carousel));
                segmentedButtonGroup.HeightRequest = 30d;
                segmentedButtonGroup.Margin = new Thickness(0d, 20d, 0d, 0d);
                segmentedButtonGroup.Padding = new Thickness(40d, 0d, 40d, 0d);
                // TwoWay, so a segment the user picks is written back to the view model's
                // SelectedIndex, and changes there move the selection.
                segmentedButtonGroup.SetBinding(SegmentedButtonGroup.SelectedIndexProperty,
                    new Binding("BindingContext.SelectedIndex", BindingMode.TwoWay, source: carousel));
                segmentedButtonGroup.LabelStyle = FindStyle("SegmentedControlLabelStyle");
                contentLayout.Children.Add(segmentedButtonGroup);

                grid.Children.Add(contentLayout);
                return grid;
            });
        }

        /// <summary>
        /// Looks in the page's Resources first, then in the application's. The page dictionary
        /// holds only templates, a converter and the selector, so a style key equal to one of their
        /// keys would fail the Style cast. A key absent from both dictionaries fails in the
        /// application lookup.
        /// </summary>
        private Style FindStyle(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return (Style)value;
            }
            return (Style)Application.Current.Resources[key];
        }

        /// <summary>
        /// Template B. Rows are auto, auto, star, star: the SVG image takes row 2 and row 3 stays
        /// empty, so the image gets half the height left after the title and description.
        /// </summary>
        private DataTemplate CreateSlideItemTemplate()
        {
            return new DataTemplate(() =>
            {
                var grid = new Grid
                {
                    RowDefinitions =
                    {
                        new RowDefinition { Height = GridLength.Auto },
                        new RowDefinition { Height = GridLength.Auto },
                        new RowDefinition { Height = GridLength.Star },
                        new RowDefinition { Height = GridLength.Star }
                    },
                    Style = FindStyle("VerticalHorizontalFilledPaddedGrid")
                };

                var titleLabel = new Label
                {
                    Style = FindStyle("LoginWhiteHeaderUpperItemStyle")
                };
                titleLabel.SetBinding(Label.TextProperty, "Title");

                var header = new StackLayout
                {
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.Center,
                    BackgroundColor = Color.Black,
                    Children = { titleLabel }
                };
                Grid.SetRow(header, 0);
                grid.Children.Add(header);

                var descriptionLabel = new Label
                {
                    Style = FindStyle("BaseRegularLabelStyle"),
                    TextColor = Color.Black,
                    FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label))
                };
                Grid.SetRow(descriptionLabel, 1);
                descriptionLabel.SetBinding(Label.TextProperty, "Description");
                descriptionLabel.VerticalOptions = LayoutOptions.Start;
                descriptionLabel.HorizontalOptions = LayoutOptions.Center;
                descriptionLabel.HorizontalTextAlignment = TextAlignment.Center;
                grid.Children.Add(descriptionLabel);

                // CacheType.None stops FFImageLoading from caching the GifSource image, so it is
                // loaded again each time a slide is created.
                var slideImage = new SvgCachedImage
                {
                    Margin = new Thickness(0, 60, 0, 0),
                    CacheType = CacheType.None
                };
                Grid.SetRow(slideImage, 2);
                slideImage.SetBinding(CachedImage.SourceProperty, "GifSource");
                slideImage.VerticalOptions = LayoutOptions.FillAndExpand;
                slideImage.HorizontalOptions = LayoutOptions.FillAndExpand;
                grid.Children.Add(slideImage);

                return grid;
            });
        }

        /// <summary>
        /// Static counterpart of FindStyle for the nested template classes, which have no page
        /// instance of their own. A null page goes straight to the application resources.
        /// </summary>
        private static Style FindStyle(LoginPageV2 page, string key)
        {
            if (page != null && page.Resources != null && page.Resources.TryGetValue(key, out var value))
            {
                return (Style)value;
            }

            return (Style)Application.Current.Resources[key];
        }

        private sealed partial class TextSlideTemplate
        {
            /// <summary>
            /// Template C: same 7:2 scrolling layout as template D, but each item of the Texts
            /// collection is drawn by TextLineTemplate as a single label.
            /// </summary>
            internal object LoadDataTemplate()
            {
                var grid = new Grid
                {
                    Style = FindStyle(root, "VerticalHorizontalFilledPaddedGrid"),
                    RowDefinitions = new RowDefinitionCollection
                    {
                        new RowDefinition { Height = new GridLength(7, GridUnitType.Star) },
                        new RowDefinition { Height = new GridLength(2, GridUnitType.Star) }
                    }
                };

                var scrollView = new ScrollView
                {
                    Margin = new Thickness(20, 0),
                    VerticalScrollBarVisibility = ScrollBarVisibility.Never
                };

                var headerWhiteStackLayout = new StackLayout
                {
                    Margin = new Thickness(0, 0, 0, 20),
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.Center,
                    BackgroundColor = Color.Black
                };

                var label = new Label
                {
                    Style = FindStyle(root, "LoginWhiteHeaderUpperItemStyle")
                };
                label.SetBinding(Label.TextProperty, "Title");
                headerWhiteStackLayout.Children.Add(label);

                var content = new StackLayout();
                content.Children.Add(headerWhiteStackLayout);

                var texts = new StackLayout
                {
                    Style = FindStyle(root, "TransparentListViewStyle"),
                    Spacing = 30,
                    BackgroundColor = Color.Transparent
                };
                texts.SetBinding(BindableLayout.ItemsSourceProperty, "Texts");
                texts.HorizontalOptions = LayoutOptions.Center;
                texts.VerticalOptions = LayoutOptions.Center;

                // Passes root on, so each line resolves its styles through the same page.
                var itemTemplate = new TextLineTemplate { root = root };
                BindableLayout.SetItemTemplate(texts, new DataTemplate(new Func<object>(itemTemplate.LoadDataTemplate)));

                content.Children.Add(texts);
                scrollView.Content = content;
                grid.Children.Add(scrollView);
                return grid;
            }

            /// <summary>
            /// Draws one entry of Texts: binding path "." shows the item itself, uppercased, black
            /// on a white box.
            /// </summary>
            internal sealed class TextLineTemplate
            {
                internal LoginPageV2 root;

                internal object LoadDataTemplate()
                {
                    var stackLayout = new StackLayout
                    {
                        VerticalOptions = LayoutOptions.Center,
                        HorizontalOptions = LayoutOptions.Center,
                        BackgroundColor = Color.White
                    };

                    var label = new Label();
                    label.SetBinding(Label.TextProperty, ".");
                    label.TextTransform = TextTransform.Uppercase;
                    label.TextColor = Color.Black;
                    label.Style = FindStyle(root, "Bold20");
                    label.Margin = new Thickness(3);
                    label.VerticalOptions = LayoutOptions.Center;
                    label.HorizontalOptions = LayoutOptions.Start;

                    stackLayout.Children.Add(label);
                    return stackLayout;
                }
            }
        }

        private sealed partial class TextSlideTemplate
        {
            /// <summary>
            /// State for TextSlideTemplate; LoadTextPageTemplate sets root to the owning page
            /// before LoadDataTemplate runs.
            /// </summary>
            internal object[] parentValues;
            internal LoginPageV2 root;
        }

        /// <summary>
        /// Item template for ListEntries in template D. It stacks a 70x70 icon from IconSource, the
        /// Title uppercased at header size, then the Description, all centred.
        /// </summary>
        private DataTemplate CreateSlideTemplate()
        {
            return new DataTemplate(() =>
            {
                var layout = new StackLayout
                {
                    Style = FindStyle("BaseStackLayoutStyle")
                };

                var icon = new Image
                {
                    HorizontalOptions = LayoutOptions.Center,
                    Margin = new Thickness(10),
                    HeightRequest = 70,
                    WidthRequest = 70
                };
                icon.SetBinding(Image.SourceProperty, "IconSource");
                layout.Children.Add(icon);

                var titleLabel = new Label
                {
                    HorizontalOptions = LayoutOptions.Center,
                    TextColor = Color.Black,
                    TextTransform = TextTransform.Uppercase,
                    Style = FindStyle("BaseBoldLabelStyle"),
                    HorizontalTextAlignment = TextAlignment.Center,
                    FontSize = Device.GetNamedSize(NamedSize.Header, typeof(Label))
                };
                titleLabel.SetBinding(Label.TextProperty, "Title");
                layout.Children.Add(titleLabel);

                var descriptionLabel = new Label
                {
                    HorizontalOptions = LayoutOptions.Center,
                    TextColor = Color.Black,
                    Style = FindStyle("BaseRegularLabelStyle"),
                    HorizontalTextAlignment = TextAlignment.Center
                };
                descriptionLabel.SetBinding(Label.TextProperty, "Description");
                layout.Children.Add(descriptionLabel);

                return layout;
            });
        }

        /// <summary>
        /// Template E. Title and description fill rows 0 and 1 of the middle column. The fixed
        /// 200x200 brand image spans all three rows and is added last, so it is drawn centred on
        /// top of the text.
        /// </summary>
        private DataTemplate CreateQuestionsSlideTemplate()
        {
            return new DataTemplate(() =>
            {
                var grid = new Grid
                {
                    Style = FindStyle("VerticalHorizontalFilledPaddedGrid"),
                    RowDefinitions =
                    {
                        new RowDefinition { Height = GridLength.Auto },
                        new RowDefinition { Height = GridLength.Auto },
                        new RowDefinition { Height = GridLength.Star }
                    },
                    ColumnDefinitions =
                    {
                        new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                        new ColumnDefinition { Width = new GridLength(8, GridUnitType.Star) },
                        new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }
                    }
                };

                var titleLabel = new Label
                {
                    Style = FindStyle("LoginWhiteHeaderUpperItemStyle"),
                    TextColor = Color.Black,
                    FontSize = Device.GetNamedSize(NamedSize.Title, typeof(Label)),
                    FontAttributes = FontAttributes.Bold,
                    VerticalOptions = LayoutOptions.Start,
                    HorizontalOptions = LayoutOptions.Center,
                    HorizontalTextAlignment = TextAlignment.Center
                };
                titleLabel.SetBinding(Label.TextProperty, "Title");

                var titleLayout = new StackLayout
                {
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.Center
                };
                Grid.SetColumn(titleLayout, 1);
                Grid.SetRow(titleLayout, 0);
                titleLayout.Children.Add(titleLabel);
                grid.Children.Add(titleLayout);

                var descriptionLabel = new Label
                {
                    Style = FindStyle("LoginWhiteHeaderUpperItemStyle"),
                    TextColor = Color.Black,
                    FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                    VerticalOptions = LayoutOptions.Start,
                    HorizontalOptions = LayoutOptions.Center,
                    HorizontalTextAlignment = TextAlignment.Center
                };
                descriptionLabel.SetBinding(Label.TextProperty, "Description");

                var descriptionLayout = new StackLayout
                {
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.Center
                };
                Grid.SetColumn(descriptionLayout, 1);
                Grid.SetRow(descriptionLayout, 1);
                descriptionLayout.Children.Add(descriptionLabel);
                grid.Children.Add(descriptionLayout);

                var brandImage = new Image
                {
                    Source = ImageSource.FromFile("brandIcon.png"),
                    VerticalOptions = LayoutOptions.Center,
                    WidthRequest = 200d,
                    HeightRequest = 200d
                };
                Grid.SetRow(brandImage, 0);
                Grid.SetColumn(brandImage, 1);
                Grid.SetRowSpan(brandImage, 3);
                grid.Children.Add(brandImage);

                return grid;
            });
        }
    }

}
