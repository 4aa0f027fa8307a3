/*
 * Draws a device graph whenever the view model reports fetched data. The constructor passes the
 * page to a GraphPageViewModel and subscribes to its data event. The handler hops to the main
 * thread and calls OnPageSizeChanged, which rebuilds the plot from the current page width.
 * Appearing and disappearing toggle view model activity and the landscape permission message.
 */
using ZenriDex.Helper;
using ZenriDex.ViewModels.Devices;
using System;
using OxyPlot;
using OxyPlot.Xamarin.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZenriDex.Views.Devices
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GraphsPage : BasePageSupportingLandscape
    {
        GraphPageViewModel graphPageViewModel;
        GraphTypeEnum graphTypeEnum;

        public GraphsPage(string deviceId, string clusterId, string endpoint, GraphTypeEnum graphTypeEnum)
        {            
            InitializeComponent();

            this.graphTypeEnum = graphTypeEnum;
            graphPageViewModel = new GraphPageViewModel(deviceId, clusterId, endpoint, graphTypeEnum, this);
            graphPageViewModel.GraphDataFetchedEvent += GraphPageViewModel_GraphDataFetchedEvent;
            BindingContext = graphPageViewModel;
        }

        void GraphPageViewModel_GraphDataFetchedEvent(object sender, EventArgs args)
        {
            // The event may be raised off the UI thread, and layout children must be changed on
            // the main thread.
            Device.BeginInvokeOnMainThread(()=>{
                OnPageSizeChanged(sender, args);
            });
        }

        void OnPageSizeChanged(object sender, EventArgs e)
        {
            // Until a response with data exists, calls return without touching the grid.
            if (graphPageViewModel.attributeResponse != null && graphPageViewModel.attributeResponse.data.response != null)
            {
                // For example, 400 wide by 700 high counts as portrait and the plot goes in row 1,
                // while 800 by 400 places it from row 0 across three rows.
                if (Width < Height)
                {
                    //Portrait
                    PlotModel plot = graphPageViewModel.CreateGraph(graphTypeEnum, Width);

                    Grid g = new Grid();
                    Grid.SetRow(g, 1);
                    g.Children.Add(new PlotView() { Model = plot, VerticalOptions = LayoutOptions.Fill, HorizontalOptions = LayoutOptions.Fill });
                  
                    // Clearing first leaves a single plot, so repeated fetches replace the graph
                    // instead of stacking.
                    grid.Children.Clear();
                    grid.Children.Add(g);
                }
                else
                {
                    //Landscape
                    PlotModel plot = graphPageViewModel.CreateGraph(graphTypeEnum, Width);

                    Grid g = new Grid();
                    Grid.SetRow(g, 0);
                    Grid.SetRowSpan(g, 3);
                    g.Children.Add(new PlotView() { Model = plot, VerticalOptions = LayoutOptions.Fill, HorizontalOptions = LayoutOptions.Fill });
                    grid.Children.Clear();
                    grid.Children.Add(g);
                }
            }
        }

        protected override void OnAppearing()
        {
            // The orientation message lets the app rotate only while this page is shown, and
            // OnDisappearing sends the opposite message.
            graphPageViewModel.OnViewModelActiveAsync(this, EventArgs.Empty);
            MessagingCenter.Send<BasePageSupportingLandscape>(this, "allowLandScapePortrait");
            base.OnAppearing();
        }

        protected override void OnDisappearing()
        {
            graphPageViewModel.OnViewModelInactiveAsync(this, EventArgs.Empty);
            MessagingCenter.Send<BasePageSupportingLandscape>(this, "preventLandScape");
            base.OnDisappearing();
        }
    }
}
