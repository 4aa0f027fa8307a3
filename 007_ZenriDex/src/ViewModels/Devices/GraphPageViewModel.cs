/*
 * View model of a sensor's graph page. On activation it fetches the measured values of one
 * cluster of one endpoint from IHistoryService.GetGraphValuesForDevice and raises
 * GraphDataFetchedEvent; the page then asks CreateGraph for an OxyPlot line chart of the values
 * over time, in the unit of the graph type.
 */
using System;
using System.Globalization;
using System.Linq;
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Series;
using Xamarin.Forms;
using ZenriDex.Data.History;
using ZenriDex.Helper;
using ZenriDex.Manager.Theme;
using ZenriDex.Models.Responses;

namespace ZenriDex.ViewModels.Devices
{
    public class GraphPageViewModel : ViewModelBase
    {
        private readonly string deviceId;
        private readonly string clusterId;
        private readonly string endpoint;
        private readonly GraphTypeEnum graphType;
        private readonly IHistoryService historyService;

        /// <summary>
        /// Read by CreateGraph; a non-null value makes later activations skip the fetch.
        /// </summary>
        public AttributeReportsResponse attributeResponse;

        public event EventHandler GraphDataFetchedEvent;

        public GraphPageViewModel(string deviceId, string clusterId, string endpoint, GraphTypeEnum graphTypeEnum, Page page)
        {
            this.deviceId = deviceId;
            this.clusterId = clusterId;
            this.endpoint = endpoint;
            graphType = graphTypeEnum;
            historyService = DependencyService.Get<IHistoryService>();
        }

        private bool isActivityIndicatorRunning;
        public bool IsActivityIndicatorRunning
        {
            get => isActivityIndicatorRunning;
            set => SetProperty(ref isActivityIndicatorRunning, value);
        }

        private bool messageVisibility;
        public bool MessageVisibility
        {
            get => messageVisibility;
            set => SetProperty(ref messageVisibility, value);
        }

        private string message;
        public string Message
        {
            get => message;
            set => SetProperty(ref message, value);
        }

        public override async void OnViewModelActiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelActiveAsync(sender, eventArgs);
            // Once values are loaded, returning to the page neither fetches again nor raises the
            // event; a failed fetch leaves this null, so the next activation tries again.
            if (attributeResponse != null)
            {
                return;
            }
            IsActivityIndicatorRunning = true;
            try
            {
                attributeResponse = await historyService.GetGraphValuesForDevice(deviceId, clusterId, endpoint);
            }
            catch (Exception e)
            {
                Helper.Helper.Error($"Graph values failed: {e.Message}", PlatformInterfaces.LogsToWrite.ViewmodeLogs);
            }
            IsActivityIndicatorRunning = false;
            // True only with at least one doc; a null anywhere in the chain makes the comparison
            // false.
            bool hasData = attributeResponse?.data?.response?.docs?.Count > 0;
            MessageVisibility = !hasData;
            Message = hasData ? string.Empty : Helper.Helper.GetLocalizedString("graph_page_error_message");
            if (hasData)
            {
                // Raised only when docs exist, so the page must call CreateGraph after this event,
                // since CreateGraph reads the docs without null checks.
                GraphDataFetchedEvent?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// A line of the measured values over time; the page width sets the number of time labels.
        /// </summary>
        public PlotModel CreateGraph(GraphTypeEnum graphTypeEnum, double width)
        {
            // Theme components in 0..1 are scaled to bytes, e.g. 0.5 becomes 127 because the cast
            // truncates 127.5.
            Color color = ThemeManager.MainAppColor;
            var series = new LineSeries { Color = OxyColor.FromArgb((byte)(color.A * 255), (byte)(color.R * 255), (byte)(color.G * 255), (byte)(color.B * 255)), MarkerType = MarkerType.None };
            foreach (var doc in attributeResponse.data.response.docs)
            {
                // Timestamps are read as UTC; a doc whose time doesn't parse is skipped.
                if (!DateTime.TryParse(doc._gagent_ts, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out var time))
                {
                    continue;
                }
                // The power graph reads a different attribute id from every other graph type.
                string attributeId = graphTypeEnum == GraphTypeEnum.Power ? "0400" : "0000";
                // Values that don't parse as invariant-culture numbers are skipped, so a doc
                // without the attribute adds no point.
                if (!double.TryParse(Helper.Helper.GetAttributeValue(doc._childDocuments_, attributeId), NumberStyles.Float, CultureInfo.InvariantCulture, out var raw))
                {
                    continue;
                }
                // X is the local time as an OxyPlot date value; Y is converted to the unit shown
                // in the title.
                series.Points.Add(new DataPoint(DateTimeAxis.ToDouble(time.ToLocalTime()), ToUnit(graphTypeEnum, raw)));
            }
            // Sorted by time so the line runs left to right whatever order the docs arrived in.
            series.Points.Sort((a, b) => a.X.CompareTo(b.X));

            var model = new PlotModel { Title = UnitTitle(graphTypeEnum) };
            model.Axes.Add(new DateTimeAxis
            {
                Position = AxisPosition.Bottom,
                StringFormat = Helper.Helper.ToShortTimeFormat(),
                MaximumPadding = 0.05,
                IntervalLength = Math.Max(60, width / 5),
            });
            model.Axes.Add(new LinearAxis { Position = AxisPosition.Left, MajorGridlineStyle = LineStyle.Dot });
            model.Series.Add(series);
            return model;
        }

        /// <summary>
        /// Example conversions: temperature 2150 gives 21.5; luminance 10001 gives 10 to the power
        /// 1, so 10, and zero or below gives 0; carbon monoxide 0.000005 gives 5; power and other
        /// types pass unchanged.
        /// </summary>
        private static double ToUnit(GraphTypeEnum type, double raw)
        {
            switch (type)
            {
                case GraphTypeEnum.Temperature:
                case GraphTypeEnum.Humidity:
                    return raw / 100;
                case GraphTypeEnum.Luminance:
                    return raw <= 0 ? 0 : Math.Pow(10, (raw - 1) / 10000);
                case GraphTypeEnum.CarbonMonoxide:
                    return raw * 1000000;
                default:
                    return raw;
            }
        }

        /// <summary>
        /// The chart title shows only the unit; types not listed get an empty title.
        /// </summary>
        private static string UnitTitle(GraphTypeEnum type)
        {
            switch (type)
            {
                case GraphTypeEnum.Temperature:
                    return "°C";
                case GraphTypeEnum.Humidity:
                    return "%";
                case GraphTypeEnum.Luminance:
                    return "lx";
                case GraphTypeEnum.Power:
                    return "W";
                case GraphTypeEnum.CarbonMonoxide:
                    return "ppm";
                default:
                    return string.Empty;
            }
        }
    }
}
