/*
 * Loads one alert document by its rule id, builds a page model from it with a header, a list of
 * device events and a list of camera snapshots, and exposes that model for binding. On activation
 * a background task fetches the document and then the source reports behind it. Each report's text
 * template is turned into plain and bold spans, and each device gets a state icon. A snapshot's
 * video link needs two pieces that arrive separately: an mp4 key, which may come later in a
 * history broadcast, and a URL template from the video-URL request. Both arrival paths re-run the
 * same two checks, so the links are filled whichever piece comes last. Selecting a row pushes the
 * device page or the video player.
 */
using ZenriDex.Data.History;
using ZenriDex.Data.MetaTables;
using ZenriDex.Helper;
using ZenriDex.Models.Responses;
using ZenriDex.PlatformInterfaces;
using ZenriDex.Views;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace ZenriDex.ViewModels
{
    /// <summary>
    /// Holds the page state for one alert. The navigation, rule id and filter tag are fixed at
    /// construction, while the page model, the video template and the latest matching broadcast
    /// change as data arrives.
    /// </summary>
    public class AlertDetailsViewModel : ViewModelBase
    {

        private IHistoryService historyService;
        private IMetaTablesService metatablesService;
        /// <summary>
        /// Id of the alert document; it is used both to fetch the document and to pick out the
        /// broadcasts that concern this page.
        /// </summary>
        private String ruleID;
        private ILogger logger;
        private AttributeReportsResponse attributeReportsResponse;
        private AttributeReportsResponse allattributeResponse;
        /// <summary>
        /// Used for every page push from this view model: the device details page and the video
        /// player.
        /// </summary>
        private INavigation navigation;
        private String filterTag;

        #region Properties

        private AlertDetailsPageModel alertDetailsPageModelProp;
        /// <summary>
        /// Latest broadcast document whose id matched ruleID. It is kept so its mp4 keys can still
        /// be applied if it arrives before the snapshot list exists.
        /// </summary>
        private Doc docMp4VideoBr;
        /// <summary>
        /// Result of the video-URL request; its url holds a {VIDEO} placeholder that each
        /// snapshot's mp4 key replaces.
        /// </summary>
        private GetVideoUrlResponse getVideoUrlResponse;
        /// <summary>
        /// True when the alert could not be loaded, so AlertErrormessage is shown instead of the
        /// details.
        /// </summary>
        private bool alertsMessageVisibility;
        /// <summary>
        /// Stays false until PopulateFieldsAsync has published a page model, which keeps the
        /// details section hidden while loading.
        /// </summary>
        private Boolean isAlertSectionVisible;
        public AlertDetailsPageModel AlertDetailsPageModelProp
        {
            get => alertDetailsPageModelProp;
            set
            {
                SetProperty(ref alertDetailsPageModelProp, value);
            }
        }
        public Doc DocMp4VideoBr
        {
            get => docMp4VideoBr;
            set
            {
                SetProperty(ref docMp4VideoBr, value);
            }
        }
        public GetVideoUrlResponse GetVideoUrlResponse
        {
            get => getVideoUrlResponse;
            set
            {
                SetProperty(ref getVideoUrlResponse, value);
            }
        }
        public bool AlertsMessageVisibility
        {
            get => alertsMessageVisibility;
            set
            {
                SetProperty(ref alertsMessageVisibility, value);
            }
        }

        public bool IsAlertSectionVisible
        {
            get => isAlertSectionVisible;
            set
            {
                SetProperty(ref isAlertSectionVisible, value);
            }
        }

        private string alertErrormessage;

        public string AlertErrormessage
        {
            get => alertErrormessage;
            set
            {
                SetProperty(ref alertErrormessage, value);
            }
        }

        private Events seletedItem;

        /// <summary>
        /// Setting a non-null event opens the device page for its deviceId every time; assigning
        /// null only updates the binding.
        /// </summary>
        public Events SelectedItem
        {
            get => seletedItem;
            set
            {
                SetProperty(ref seletedItem, value);
                if (value != null)
                {
                    NavigateToDeviceDetailsPage(seletedItem.deviceId);
                }
            }
        }

        private Snapshots snapShotSelected;

        /// <summary>
        /// Tapping a snapshot plays its video only after CheckMp4ValueInCurrentState has filled
        /// mp4SnapshotUrl, so tapping a row that is still pending does nothing. The App camera flag
        /// is raised before the player page is pushed on the main thread.
        /// </summary>
        public Snapshots SnapShotSelected
        {
            get => snapShotSelected;
            set
            {
                SetProperty(ref snapShotSelected, value);
                if (value != null)
                {
                    if (!string.IsNullOrEmpty(snapShotSelected.mp4SnapshotUrl))
                    {
                        ((App)Application.Current).CameraPageOpened = true;
                        Device.BeginInvokeOnMainThread(async () => await navigation.PushAsync(new PlayVideoPage(snapShotSelected.mp4SnapshotUrl, Helper.Helper.GetLocalizedString("alert_page_camera_title"))));
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Only resolves services through DependencyService and stores the arguments; no data is
        /// loaded until OnViewModelActiveAsync.
        /// </summary>
        public AlertDetailsViewModel(INavigation navigation, String ruleID, string filterTag)
        {
            historyService = DependencyService.Get<IHistoryService>();
            metatablesService = DependencyService.Get<IMetaTablesService>();
            logger = DependencyService.Get<ILogManager>().GetLog();
            this.ruleID = ruleID;
            this.navigation = navigation;
            this.filterTag = filterTag;
            IsAlertSectionVisible = false;
        }

        /// <summary>
        /// Each activation copies the alert-tab and all-tab history lists from app state, starts
        /// loading on a background task without awaiting it, and then subscribes to history
        /// broadcasts. Because the load and the broadcasts can interleave, both PopulateFieldsAsync
        /// and the broadcast handler re-run the mp4 checks, so either order ends the same.
        /// </summary>
        public override async void OnViewModelActiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelActiveAsync(sender, eventArgs);
            attributeReportsResponse = ((App)Application.Current).State.HistoryListAlertTab;
            allattributeResponse = ((App)Application.Current).State.HistoryListAllTab;

            Task.Run(async () =>
            {
                await SetAlertDetailsPageUiAsync(ruleID);
            });

            MessagingCenter.Subscribe<Object, Doc>(this, Constants.Messages.HISTORY_ATTRIBUTE_BROADCAST, OnHistoryAttributeBroadcast);
        }

        /// <summary>
        /// Pairs with the subscription made on each activation, so the handler stops running while
        /// the page is inactive.
        /// </summary>
        public override void OnViewModelInactiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelInactiveAsync(sender, eventArgs);
            MessagingCenter.Unsubscribe<Object, Doc>(this, Constants.Messages.HISTORY_ATTRIBUTE_BROADCAST);
        }

        /// <summary>
        /// When a history update is broadcast we need to check if the new doc is from the current rule 
        /// If so we will get the new mp4 key, check if a new mp4 key has arrived
        /// Then we check the current state of each snapshot, that will hold the mp4 value
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="doc"></param>
        private void OnHistoryAttributeBroadcast(Object sender, Doc doc)
        {
            // Uses an ordinal comparison and ignores broadcasts for other alerts. The key check
            // must run before the URL check, because URLs are built only for snapshots that
            // already hold a key.
            if (String.Equals(doc.id, ruleID))
            {
                //this is the doc with the update
                DocMp4VideoBr = doc;
                //if the update contains an mp4 key, place it in the correct snapshot 
                CheckMp4KeyInSnapshots();
                //Check if there is a val for the mp4, it means that the video arrived before the page was loaded
                CheckMp4ValueInCurrentState();
            }
        }




        #region Method

        /// <summary>
        /// Shows the busy indicator, fetches the alert by rule id and hands it to
        /// PopulateFieldsAsync. A null document and any exception end in the same state: the
        /// indicator is hidden and the localized error message is shown. Exceptions are logged, not
        /// rethrown.
        /// </summary>
        private async Task SetAlertDetailsPageUiAsync(string ruleid)
        {
            Doc doc = null;
            DisplayIndicator(Helper.Helper.GetLocalizedString("indicator_message"));

            try
            {
                doc = await historyService.GetDocFromHistoryOrAlertList(ruleid);
                if (doc == null)
                {
                    AlertsMessageVisibility = true;
                    AlertErrormessage = Helper.Helper.GetLocalizedString("alerts_details_error_message");

                    HideIndicator();

                    return;
                }
                AlertsMessageVisibility = false;
                await PopulateFieldsAsync(doc);
                HideIndicator();
            }
            catch (Exception ex)
            {
                logger.Error(ex.ToString(), LogsToWrite.ViewmodeLogs, "SetAlertDetailsPageUiAsync");
                AlertsMessageVisibility = true;
                AlertErrormessage = Helper.Helper.GetLocalizedString("alerts_details_error_message");
                HideIndicator();
            }
        }

        /// <summary>
        /// Builds a fresh AlertDetailsPageModel and publishes it in one assignment, so the view
        /// gets the header, events and snapshots together. Both sections start hidden and become
        /// visible only when their list has at least one row. Exceptions are logged and the
        /// indicator hidden, and any model already published stays in place.
        /// </summary>
        private async Task PopulateFieldsAsync(Doc doc)
        {
            try
            {
                DisplayIndicator(Helper.Helper.GetLocalizedString("indicator_message"));
                AlertDetailsPageModel alertmodel = new AlertDetailsPageModel();
                alertmodel.alertName = doc.alertMsg;
                alertmodel.alertTime = Helper.Helper.GetLocalizedDateTimeWithDayResolved(doc._gagent_ts);
                alertmodel.alertImage = Helper.Helper.GetSvgImageSource("history_alerts.svg");
                alertmodel.EventSectionVisibility = false;
                alertmodel.SnapShotSectionVisibility = false;
                // Events and snapshots are both built only when the alert lists source reports;
                // with none, only the header is shown.
                if (doc.sourceReports.Count > 0)
                {
                    IList<Events> listOfEvents = new List<Events>();

                    AttributeReportsResponse attributeReportsResponse = null;
                    attributeReportsResponse = await CallSourceReportServiceAsync(doc.sourceReports);
                    // Every level of the response is checked before use; a null anywhere or an
                    // empty docs list leaves the events section hidden.
                    if (attributeReportsResponse != null && attributeReportsResponse.data != null && attributeReportsResponse.data.response != null && attributeReportsResponse.data.response.docs != null && attributeReportsResponse.data.response.docs.Count > 0)
                    {
                        foreach (Doc item in attributeReportsResponse.data.response.docs)
                        {
                            // Each report becomes one row: its formatted template text, its
                            // localized time, a state icon from the meta table and the device id
                            // used for navigation.
                            listOfEvents.Add(new Events { eventName = GetFormattedString(item), eventime = Helper.Helper.GetLocalizedDateTimeWithDayResolved(item._gagent_ts), eventImage = GetDeviceImage(item.rocid, item.cluster_id, item._childDocuments_), deviceId = item.deviceId });
                        }
                        if (listOfEvents.Count > 0)
                        {
                            alertmodel.ListOfEvents = listOfEvents;
                            // Each row is given 75 units of height, so three events make a list
                            // 225 tall.
                            alertmodel.listViewHeightEvent = listOfEvents.Count * 75;
                            alertmodel.EventSectionVisibility = true;
                        }

                    }
                    //The we will verify if we have a _childDocument field, that contain a mp4 key inside.
                    //not =null and not ==0
                    if (doc._childDocuments_ != null && doc._childDocuments_.Count > 0)
                    {
                        //  here we generate our list of snapdhot
                        IList<Snapshots> listOfSnapshots = new List<Snapshots>();

                        // One snapshot per child document. Each starts pending with no URL and
                        // takes the child's video value as its mp4 key, which may be empty until a
                        // broadcast supplies it.
                        foreach (ChildDocument chidldoc in doc._childDocuments_)
                        {
                            listOfSnapshots.Add(new Snapshots
                            {
                                cameraName = chidldoc.val_string,
                                cameraStatus = Helper.Helper.GetLocalizedString("alert_page_camera_status"),
                                arrowIcon = Helper.Helper.GetSvgImageSource("list_arrowright.svg"),
                                cameraPendingStatus = true, //True when no url have been returned
                                cameraImage = Helper.Helper.GetSvgImageSource("di_camera.svg"),
                                snapshotId = chidldoc.id, //the endpoint we use to get the mp4 url
                                mp4SnapshotKey = chidldoc.video,  //null when mp4 not present in doc response
                                mp4SnapshotUrl = null
                            });
                        }

                        if (listOfSnapshots.Count > 0)
                        {
                            alertmodel.ListOfSnapshots = listOfSnapshots;
                            alertmodel.listViewHeightSnapshot = listOfSnapshots.Count * 75;
                            alertmodel.SnapShotSectionVisibility = true;
                        }
                    }
                }


                // Applying the stored broadcast right after publishing covers a broadcast that
                // arrived while the model was still null and was therefore skipped.
                this.AlertDetailsPageModelProp = alertmodel;
                CheckMp4KeyInSnapshots();

                IsAlertSectionVisible = true;
                HideIndicator();


                //only if we have some snapshots fetch the request
                if (doc._childDocuments_ != null && doc._childDocuments_.Count > 0)
                {
                    // The URL template is fetched after the page is already shown, so snapshots
                    // appear as pending until it arrives. A failed request returns null and leaves
                    // them pending.
                    GetVideoUrlResponse = await SendGetVideoUrlRequestAsync();

                    //Check if there is a val for the mp4, it means that the video arrived before the page was loaded
                    CheckMp4ValueInCurrentState();
                }
            }
            catch (Exception ex)
            {
                HideIndicator();
                logger.Error("AlertDetailsPAge:" + ex.ToString(), LogsToWrite.ViewmodeLogs, "PopulateFieldsAsync");
            }
        }

        /// <summary>
        /// Does nothing for a device that is not available. Otherwise it checks whether the id is a
        /// group and pushes the details page on the main thread.
        /// </summary>
        private void NavigateToDeviceDetailsPage(string deviceId)
        {
            if (Helper.Helper.IsDeviceAvailable(deviceId))
            {
                Boolean isGroup = Helper.Helper.isGroup(deviceId);

                Device.BeginInvokeOnMainThread(async () => await navigation.PushAsync(new DeviceDetailsPage(deviceId, isGroup)));
            }
        }

        /// <summary>
        /// Takes the localized template for the report, falling back to its default text, and turns
        /// it into a FormattedString of plain text spans and bold parameter spans.
        /// </summary>
        private FormattedString GetFormattedString(Doc sourceReport)
        {
            var bodyText = new StringBuilder(Helper.Helper.GetLocalizedString(sourceReport.defaultTextKey, sourceReport.defaultText));
            // We need to change the param mentioned in defaultText to avoid any localization issue with "device"
            bodyText.Replace("{DEVICENAME}", "{DEVICENAME;device}");
            IList<Span> inlines = GetSpans(bodyText.ToString(), sourceReport.deviceName, sourceReport.cluster_id, sourceReport.rocid, sourceReport._childDocuments_, sourceReport.deviceId, sourceReport.endpoint);
            FormattedString boldParsedString = new FormattedString();
            foreach (Span span in inlines)
            {
                boldParsedString.Spans.Add(span);
            }
            return boldParsedString;
        }

        /// <summary>
        /// Alternates a text span and a parameter span until the index reaches the last character.
        /// For "Hi {P} now" (length 10), the text span takes "Hi" and stops on the brace at 3. The
        /// parameter span reads "P" and moves the index to 6. The next text span takes "now" and
        /// moves to 10, and with no brace left the parameter span is null. Since 10 is not below 9,
        /// the loop ends with three spans.
        /// </summary>
        private IList<Span> GetSpans(string bodyText, string deviceName, string cluster_id, string dalrofenId, List<ChildDocument> childDocuments, string deviceId, string endpoint)
        {
            int index = 0;
            Span span;
            IList<Span> listofSpans = new List<Span>();
            while (index < bodyText.Length - 1)
            {
                span = GetTextSpan(bodyText, ref index);
                if (span != null)
                {
                    listofSpans.Add(span);
                }
                span = GetParamSpan(bodyText, ref index, deviceName, cluster_id, dalrofenId, childDocuments, deviceId, endpoint);
                if (span != null)
                {
                    listofSpans.Add(span);
                }
            }
            return listofSpans;
        }

        /// <summary>
        /// Reads the text between the next pair of braces and splits it on PARAM_SPLIT_TOKEN into
        /// paramId and paramVal. It returns a bold span with the resolved value and moves
        /// currentIndex past the closing brace, so the next text span starts there. Returns null
        /// when no opening brace remains.
        /// </summary>
        private Span GetParamSpan(string bodyText, ref int currentIndex, string deviceName, string cluster_id, String dalrofenId, List<ChildDocument> childDocuments, string deviceId, string endpoint)
        {
            if (bodyText.IndexOf('{', currentIndex) == -1)
            {
                return null;
            }
            int endCharacterbracketindex = bodyText.IndexOf('}', currentIndex);
            String[] anyslittedvalue = bodyText.Substring(currentIndex + 1, endCharacterbracketindex - currentIndex - 1).Split(Constants.HistoryPageConstants.PARAM_SPLIT_TOKEN);
            String paramId = anyslittedvalue[0];
            String paramVal = anyslittedvalue[1];
            Span paramspan = new Span
            {
                //Here we way either return a Value specific to value or return the device name 
                Text = GetParamValue(paramId, paramVal, deviceName, cluster_id, dalrofenId, childDocuments, deviceId, endpoint),
                FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                FontAttributes = FontAttributes.Bold,
                ForegroundColor = GetSpanColor(paramId, deviceId),
            };
            currentIndex = endCharacterbracketindex + 1;
            return paramspan;
        }

        /// <summary>
        /// Device names are colored by device availability; every other parameter uses the list
        /// label color from the app resources.
        /// </summary>
        private Color GetSpanColor(string paramId, string deviceId)
        {
            if (String.Equals(paramId, "DEVICENAME"))
            {
                return Helper.Helper.GetActiveColor(Helper.Helper.IsDeviceAvailable(deviceId));
            }
            return (Color)Application.Current.Resources["AltListViewMainLabelColor"];
        }

        /// <summary>
        /// The device name gets a trailing space and every computed value a leading space, which
        /// keeps them apart from the trimmed text spans around them. Other parameters are decoded
        /// by the report's cluster id, reading the attribute named by paramVal from the child
        /// documents; unknown clusters give " undefined".
        /// </summary>
        private string GetParamValue(string paramId, string paramVal, string deviceName, string cluster_id, String dalrofenId, List<ChildDocument> childDocuments, string deviceId, string endpoint)
        {
            string paramSpecificValue = " undefined";
            if (String.Equals(paramId, "DEVICENAME"))
            {
                paramSpecificValue = deviceName + " ";
            }
            else
            {
                switch (cluster_id)
                {
                    case "0402":
                        paramSpecificValue = " " + Helper.Helper.ComputeTemperature(Helper.Helper.GetAttributeValue(childDocuments, paramVal));
                        break;
                    case "0405":
                        paramSpecificValue = " " + Helper.Helper.ComputeHumidity(Helper.Helper.GetAttributeValue(childDocuments, paramVal));
                        break;
                    case "0400":
                        paramSpecificValue = " " + Helper.Helper.ComputeLuminance(Helper.Helper.GetAttributeValue(childDocuments, paramVal));
                        break;
                    case "0702":
                        GetTableData getTableData = metatablesService.GetDalrofenMetaTableEntry(dalrofenId);

                        // If the meta table entry, its endpoint data or its incaps are missing,
                        // the break leaves the value as " undefined".
                        if (getTableData == null || getTableData.staticEndpointData == null)
                        {
                            break;
                        }

                        StaticEndpointData staticEndpointData = Helper.Helper.GetStaticEndPointData(getTableData.staticEndpointData, endpoint);

                        if (staticEndpointData == null)
                        {
                            break;
                        }

                        IDictionary<string, object> incaps = Helper.Helper.GetIncap(staticEndpointData.incaps, cluster_id);

                        if (incaps == null)
                        {
                            break;
                        }

                        var paramValueEl = "";

                        // Attribute 0400 is passed to ComputeWattage together with the incaps
                        // entries 0301 and 0302.
                        if (paramVal != null && paramVal.Equals("0400"))
                        {
                            paramValueEl = Helper.Helper.ComputeWattage(Helper.Helper.GetAttributeValue(childDocuments, paramVal), incaps["0301"].ToString(), incaps["0302"].ToString());
                        }

                        // Attribute 0000 is divided by 100 and formatted with the current culture
                        // before the localized kWh unit is added, so a raw 12345 gives 123.45. An
                        // unparsable value leaves the text empty.
                        if (paramVal != null && paramVal.Equals("0000"))
                        {
                            double result;

                            if (double.TryParse(Helper.Helper.GetAttributeValue(childDocuments, paramVal), out result))
                            {
                                paramValueEl = (result / 100).ToString() + " " + Helper.Helper.GetLocalizedString("device_details_kwh");
                            }
                        }

                        // When paramVal is neither of those ids, the result is a single space.
                        paramSpecificValue = " " + paramValueEl;
                        break;
                    case "FF81":
                        paramSpecificValue = " " + Helper.Helper.GetCoSensorInPPM(Helper.Helper.GetAttributeValue(childDocuments, paramVal));
                        break;
                    default:
                        paramSpecificValue = " undefined";
                        break;
                }
            }
            return paramSpecificValue;
        }

        /// <summary>
        /// Returns the plain text from currentIndex up to the next opening brace, trimmed, and
        /// moves currentIndex onto that brace. With no brace left, it takes the rest of the text
        /// and moves currentIndex to the end. A brace at currentIndex yields no span and leaves the
        /// parameter to GetParamSpan.
        /// </summary>
        private Span GetTextSpan(string bodyText, ref int currentIndex)
        {
            int parambracketindex = bodyText.IndexOf('{', currentIndex);
            Span span;
            if (parambracketindex == -1)
            {
                span = new Span
                {
                    Text = bodyText.Substring(currentIndex, bodyText.Length - currentIndex).Trim(),
                    FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                    FontAttributes = FontAttributes.None,
                    ForegroundColor = (Color)Application.Current.Resources["AltListViewMainLabelColor"]
                };
                currentIndex = bodyText.Length;
            }
            else
            {
                if (parambracketindex == currentIndex)
                {
                    return null;
                }
                span = new Span
                {
                    Text = bodyText.Substring(currentIndex, parambracketindex - currentIndex - 1).Trim(),
                    FontSize = Device.GetNamedSize(NamedSize.Small, typeof(Label)),
                    FontAttributes = FontAttributes.None,
                    ForegroundColor = (Color)Application.Current.Resources["AltListViewMainLabelColor"]
                };
                currentIndex = parambracketindex;
            }
            return span;
        }

        /// <summary>
        /// Errors are logged and turned into null, so PopulateFieldsAsync only has to hide the
        /// events section.
        /// </summary>
        private async Task<AttributeReportsResponse> CallSourceReportServiceAsync(List<string> sourceReports)
        {
            try
            {
                return await historyService.SourceReportsRequestAsync(sourceReports);
            }
            catch (Exception e)
            {
                logger.Error("Exception: " + e.ToString(), LogsToWrite.DataLogs, "CallSourceReportServiceAsync");
                return null;
            }
        }

        /// <summary>
        /// When we have a mp4 key in a new broadcast, we need to make sure we display the replay icon
        /// </summary>
        private void CheckMp4KeyInSnapshots()
        {
            // Copies the video value of each child in the last broadcast onto the snapshot with
            // the same id; children with no matching snapshot are ignored. It does nothing until
            // both a broadcast and a non-empty snapshot list exist, so either caller may run
            // first.
            if (DocMp4VideoBr != null && DocMp4VideoBr._childDocuments_ != null && DocMp4VideoBr._childDocuments_.Count > 0)
                if (AlertDetailsPageModelProp != null && AlertDetailsPageModelProp.ListOfSnapshots != null && AlertDetailsPageModelProp != null && AlertDetailsPageModelProp.ListOfSnapshots.Count > 0)

                    foreach (ChildDocument _docBr in DocMp4VideoBr._childDocuments_)
                    {
                        var matched = AlertDetailsPageModelProp.ListOfSnapshots.FirstOrDefault(x => x.snapshotId == _docBr.id);

                        if (matched != null)
                        {
                            matched.mp4SnapshotKey = _docBr.video;
                        }
                    }
        }

        /// <summary>
        /// We check if we received our video url yet, then we will diplay the history link, by checking if some mp4 is in the snapsots
        /// </summary>
        private void CheckMp4ValueInCurrentState()
        {
            // Needs both the URL template and the snapshot list; snapshots without a key stay
            // pending. For example, the template "base/{VIDEO}" with the key "k1" gives "base/k1".
            if (GetVideoUrlResponse != null && !string.IsNullOrEmpty(GetVideoUrlResponse.url) && AlertDetailsPageModelProp != null && AlertDetailsPageModelProp.ListOfSnapshots != null)
            {
                //in the snapshot loop, we only want to load the video subpage when it had mp4 to gather, use the URl variable to keep the track of it.
                //since it will take time before we obtain such data, only display the video icon if there is an mp4 key in the BODY
                foreach (Snapshots snapshot in AlertDetailsPageModelProp.ListOfSnapshots)
                {
                    if (!string.IsNullOrEmpty(snapshot.mp4SnapshotKey))
                    {
                        snapshot.mp4SnapshotUrl = GetVideoUrlResponse.url.Replace("{VIDEO}", snapshot.mp4SnapshotKey);
                        // Clearing the pending flag raises a change notification, so the row
                        // updates in place without rebuilding the list.
                        snapshot.cameraPendingStatus = false;
                    }
                }
            }
        }

        /// <summary>
        /// Errors are logged and turned into null, and a null result keeps every snapshot pending.
        /// </summary>
        private async Task<GetVideoUrlResponse> SendGetVideoUrlRequestAsync()
        {
            try
            {
                return await historyService.GetVideoUrl();
            }
            catch (Exception e)
            {
                logger.Error("Exception: " + e.ToString(), LogsToWrite.DataLogs, "SendGetVideoUrlRequestAsync");
                return null;
            }
        }

        /// <summary>
        /// Chooses among the icons of the meta table entry. For clusters 0006 and 0101 it parses
        /// attribute 0000, and for 0500 attribute FF01, as a boolean: true gives icon_a, while
        /// false or unparsable gives icon_b. Other clusters use the single icon, and a missing meta
        /// table entry gives the under-construction icon.
        /// </summary>
        private ImageSource GetDeviceImage(string dalrofenId, string clusterId, IList<ChildDocument> childDocuments)
        {
            GetTableData dataType;
            Boolean value;
            Boolean hasSpecifData = true;
            dataType = metatablesService.GetDalrofenMetaTableEntry(dalrofenId);
            if (dataType != null)
            {
                switch (clusterId)
                {
                    case "0006":
                        Boolean.TryParse(GetAttributeValue(childDocuments, "0000"), out value);
                        break;
                    case "0500":
                        Boolean.TryParse(GetAttributeValue(childDocuments, "FF01"), out value);
                        break;
                    case "0101":
                        Boolean.TryParse(GetAttributeValue(childDocuments, "0000"), out value);
                        break;
                    default:
                        value = false;
                        hasSpecifData = false;
                        break;
                }
                if (hasSpecifData)
                {
                    if (value)
                    {
                        return Helper.Helper.GetSvgImageSource(dataType.icon_a + ".svg");
                    }
                    return Helper.Helper.GetSvgImageSource(dataType.icon_b + ".svg");
                }
                else
                {
                    return Helper.Helper.GetSvgImageSource(dataType.icon + ".svg");
                }
            }
            return Helper.Helper.GetSvgImageSource("di_under_construction_b.svg");
        }

        /// <summary>
        /// Scans every child, so when several share the id the last one wins. Returns an empty
        /// string when none matches, which Boolean.TryParse reads as false.
        /// </summary>
        private string GetAttributeValue(IList<ChildDocument> childDocuments, string attributeId)
        {
            string value = "";
            foreach (ChildDocument childDocument in childDocuments)
            {
                if (String.Equals(childDocument.id, attributeId))
                {
                    value = Helper.Helper.GetChildDocumentStringValue(childDocument);
                }
            }
            return value;
        }

        #endregion

    }

    /// <summary>
    /// Bound as a whole: the view model replaces the instance instead of changing its properties,
    /// which raise no notifications.
    /// </summary>
    public class AlertDetailsPageModel : INotifyPropertyChanged
    {
        public String alertName { get; set; }
        public String alertTime { get; set; }
        public ImageSource alertImage { get; set; }
        public IList<Events> ListOfEvents { get; set; }
        public IList<Snapshots> ListOfSnapshots { get; set; }
        /// <summary>
        /// Heights in layout units, set by PopulateFieldsAsync to 75 per row.
        /// </summary>
        public Double listViewHeightEvent { get; set; }
        public Double listViewHeightSnapshot { get; set; }
        public bool EventSectionVisibility { get; set; }
        public bool SnapShotSectionVisibility { get; set; }
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
          => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

    }
    /// <summary>
    /// One camera row. Only cameraStatus and cameraPendingStatus raise notifications; the mp4 key
    /// and URL are updated without one and read when the row is tapped.
    /// </summary>
    public class Snapshots : INotifyPropertyChanged
    {
        public String cameraName { get; set; }
        string _cameraStatus;
        bool _cameraPendingStatus;
        public String snapshotId { get; set; }
        public ImageSource arrowIcon { get; set; }
        public ImageSource cameraImage { get; set; }
        public string mp4SnapshotKey { get; set; }
        public string mp4SnapshotUrl { get; set; }

        public string cameraStatus
        {
            get { return _cameraStatus; }
            set
            {
                _cameraStatus = value;
                OnPropertyChanged("cameraStatus");
            }
        }

        public bool cameraPendingStatus
        {
            get { return _cameraPendingStatus; }
            set
            {
                _cameraPendingStatus = value;
                OnPropertyChanged("cameraPendingStatus");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
            => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
    /// <summary>
    /// Plain event row built once per report; deviceId is read when the row is selected to open the
    /// device page.
    /// </summary>
    public class Events
    {
        public FormattedString eventName { get; set; }
        public String eventime { get; set; }
        public ImageSource eventImage { get; set; }
        public String deviceId { get; set; }
    }
}
