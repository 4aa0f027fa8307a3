/*
 * Hosts the gateway restore screen: the constructor builds a view model from its arguments, and
 * each appearance or disappearance is passed on to that view model as an active or inactive call.
 */
using System;
using Xamarin.CommunityToolkit.UI.Views;
using ZenriDex.Controls;
using ZenriDex.ViewModels.GatewayBackup;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.GatewayBackup
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GatewayRestorePage : ContentPage
    {
        public GatewayRestorePage(bool fromSelectPage, string deviceId = null, string endpointId = null)
        {
            InitializeComponent();
            ApplyStateBindings();
            BindableLayout.SetItemTemplate(Stacklayout, LoadDataTemplate());

            // The lifecycle overrides cast BindingContext back to this view model, so replacing it
            // with another type would break them.
            BindingContext = new GatewayRestoreViewModel(fromSelectPage, deviceId, endpointId);
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
            ((GatewayRestoreViewModel)BindingContext).OnViewModelActiveAsync(this, EventArgs.Empty);
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            ((GatewayRestoreViewModel)BindingContext).OnViewModelInactiveAsync(this, EventArgs.Empty);
        }

        public GatewayRestorePage()
        {

            InitializeComponent();
            ApplyStateBindings();
            this.Title = Helper.Helper.GetLocalizedString("gatewayBackup_Page_Lib_Title");
        }

        private void ApplyStateBindings()
        {
            Stacklayout.SetBinding(StateLayout.CurrentStateProperty, nameof(GatewayRestoreViewModel.CurrentState));
            Stacklayout.SetBinding(StateLayout.CurrentCustomStateKeyProperty, nameof(GatewayRestoreViewModel.CustomState));
        }

        private DataTemplate LoadDataTemplate()
        {
            return
                   new DataTemplate(() =>
                   {

                       Frame frame = new Frame { Style = (Style)Application.Current.Resources["BaseFrameStyle"], Margin = new Thickness(0, 8) };
                       TapGestureRecognizer TapGestureList = new TapGestureRecognizer();
                       TapGestureList.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(source: Stacklayout, path: "BindingContext.ChosenBackupComand"));
                       TapGestureList.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
                        
                        
                        frame.GestureRecognizers.Add(TapGestureList);

                       //listContainerGrid with 4 rows and 2 columns
                       Grid listContainerGrid = new Grid { Style = (Style)Application.Current.Resources["ContainerGridStyle"] };
                       listContainerGrid.RowDefinitions = new RowDefinitionCollection
                       {
                           new RowDefinition
                           {
                               Height = new GridLength(0, GridUnitType.Auto)
                           },
                           new RowDefinition
                           {
                               Height = new GridLength(0, GridUnitType.Auto)
                           },
                           new RowDefinition
                           {
                               Height = new GridLength(0, GridUnitType.Auto)
                           },
                           new RowDefinition
                           {
                               Height = new GridLength(0, GridUnitType.Auto)
                           }
                       };

                       listContainerGrid.ColumnDefinitions = new ColumnDefinitionCollection
                       {
                           new ColumnDefinition
                           {
                               Width = new GridLength(0, GridUnitType.Auto)
                           },
                           new ColumnDefinition
                           {
                               Width = new GridLength(0, GridUnitType.Auto)
                           }
                       };

                       Label labelTopTextRow = new Label
                       {
                           Style = (Style)Application.Current.Resources["SectionTitleStyle"]
                       };
                       labelTopTextRow.SetBinding(Label.TextProperty, "TopTextRow");
                       listContainerGrid.Children.Add(labelTopTextRow);


                       Label timestampRow = new Label { Style = (Style)Application.Current.Resources["SemiBold14"] };
                       timestampRow.SetBinding(Label.TextProperty, nameof(GatewayRestoreItemViewModel.Timestamp));
                       listContainerGrid.Children.Add(timestampRow);

                       Label devicesCount = new Label { Style = (Style)Application.Current.Resources["SemiBold14"] };
                       devicesCount.SetBinding(Label.TextProperty, nameof(GatewayRestoreItemViewModel.DevicesCount));
                       listContainerGrid.Children.Add(devicesCount);


                       Label rulesCount = new Label { Style = (Style)Application.Current.Resources["SemiBold14"] };
                       rulesCount.SetBinding(Label.TextProperty, nameof(GatewayRestoreItemViewModel.RulesCount));
                       listContainerGrid.Children.Add(rulesCount);

                        TintedImage listItemArrowImage = new TintedImage { Style = (Style)Application.Current.Resources["ArrowGrayColorListItemArrowImageStyle"] ,
                            Source = (ImageSource)new Helper.ImageResolverExtension { Source = "list_arrowright.svg" }.ProvideValue(null),
                            HorizontalOptions = LayoutOptions.EndAndExpand,
                            VerticalOptions = LayoutOptions.Center
                        };
                       listContainerGrid.Children.Add(listItemArrowImage);
                       Grid.SetRow(listItemArrowImage, 0);
                       Grid.SetRowSpan(listItemArrowImage, 4);
                       Grid.SetColumn(listItemArrowImage, 1);

                       Grid.SetRow(labelTopTextRow, 0);
                       Grid.SetRow(timestampRow, 1);
                       Grid.SetRow(devicesCount, 2);
                       Grid.SetRow(rulesCount, 3);

                       frame.Content = listContainerGrid;
                       return frame;
                   });
        }
    }
}
