/*
 * Backs the alert list page with a list of AlertPageModel rows. When the page becomes active, it
 * reads the selected gateway from app state and loads alert-tagged reports from the history
 * service, unless that gateway's status is "unreachable". Each Doc is mapped to a row, and the
 * page then decides whether to show an empty-state message instead of the list. While active, it
 * listens on MessagingCenter for full alert refreshes, gateway switches, single broadcast docs and
 * gateway info updates, and it removes those subscriptions when the page goes inactive.
 * OnLoadMoreAsync appends further pages of 50, and selecting a row pushes a details page for that
 * row's rule id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using ZenriDex.Data.Gateway;
using ZenriDex.Data.History;
using ZenriDex.Data.MetaTables;
using ZenriDex.Helper;
using ZenriDex.Models.Gateway;
using ZenriDex.Models.Responses;
using Xamarin.Forms;
using System.Collections.ObjectModel;
using ZenriDex.Views;
using ZenriDex.PlatformInterfaces;

namespace ZenriDex.ViewModels
{
    public class AlertPageViewModel : TabbedPageBaseViewModel
    {

        private IGatewayService gatewayService;
        private IHistoryService historyService;
        private IMetaTablesService metatablesService;
        private readonly INavigation navigation;

        private readonly ILogger logger;

        /// <summary>
        /// Set from app state on activation and replaced by the gateway messages;
        /// ShowAppropriateMessage reads its status to force the empty-state text.
        /// </summary>
        public GatewayModel CurrentGateway
        {
            get; set;
        }

        private AlertPageModel seletedItem;
        /// <summary>
        /// Null assignments are ignored, so clearing the list selection leaves the backing field as
        /// it was. Any non-null assignment navigates, even if the same item is set again, because
        /// the navigation call does not depend on SetProperty.
        /// </summary>
        public AlertPageModel SelectedItem
        {
            get { return seletedItem; }
            set
            {
                if (value != null)
                {
                    SetProperty(ref seletedItem, value);
                    NavigateToAlertPageAsync(seletedItem.ruleId);
                }
            }
        }

        public ICommand Add { get; set; }

        /// <summary>
        /// Services come from DependencyService. MessageVisibility starts true, so the message area
        /// shows until a load succeeds. The first message is based on the gateway service's
        /// selection, before any alert data exists.
        /// </summary>
        public AlertPageViewModel(INavigation navigation)
        {
            logger = DependencyService.Get<ILogManager>().GetLog();
            gatewayService = DependencyService.Get<IGatewayService>();
            historyService = DependencyService.Get<IHistoryService>();
            metatablesService = DependencyService.Get<IMetaTablesService>();
            this.navigation = navigation;
            MessageVisibility = true;
            SetMessage(gatewayService.GetSelectedGateway());
            Add = new Command(OnAddClicked);
        }

        /// <summary>
        /// When SetMessage reports no gateway-level message (returns false), a null or empty list
        /// shows the "no alert data" text and a filled list hides the message area. An unreachable
        /// gateway then forces the "no alert data" text even if rows are present.
        /// </summary>
        void ShowAppropriateMessage()
        {
            bool errorMessage = SetMessage(CurrentGateway);


            //if currentgateway is null , means no gateway is selected yet , so show dafault message.
            if (!errorMessage)
            {
                if (null == AlertPageList || AlertPageList.Count == 0)
                {
                    MessageVisibility = true;
                    Title = Helper.Helper.GetLocalizedString("no_alert_data");
                    Message = Helper.Helper.GetLocalizedString("no_alert_data_message");
                }
                else
                {
                    MessageVisibility = false;
                }
            }

            if (CurrentGateway != null && CurrentGateway.status.Equals("unreachable"))
            {
                MessageVisibility = true;
                Title = Helper.Helper.GetLocalizedString("no_alert_data");
                Message = Helper.Helper.GetLocalizedString("no_alert_data_message");
            }
        }

        private void OnAddClicked(object sender)
        {
            navigation.PushAsync(new AddScreenPage());
        }

        /// <summary>
        /// Pushes the details page on the UI thread, with the rule id and the "alert" tag; the
        /// SelectedItem setter returns before the push completes.
        /// </summary>
        private void NavigateToAlertPageAsync(string ruleId)
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                await navigation.PushAsync(new AlertDetailsPage(ruleId, "alert"));
            });
        }


        private string errorMessage;
        public string ErrorMessage
        {
            get { return errorMessage; }
            set
            {
                SetProperty(ref errorMessage, value);
            }
        }
        //Local variable to hold to all alert page models
        private ObservableCollection<AlertPageModel> filterList;


        //Public variable to the list all alert page models
        public ObservableCollection<AlertPageModel> AlertPageList
        {
            get { return filterList; }
            set { SetProperty(ref filterList, value); }
        }
        //To place all AlertPageModels in the list               
        async Task SetAlertListAsync()
        {
            try
            {
                AttributeReportsResponse attributeReportsResponse = historyService.GetAttributeReport("alert");
                // Only a response that has at least one doc becomes the list; a null response,
                // null data or zero docs leave the list null, which ShowAppropriateMessage treats
                // as empty.
                if (attributeReportsResponse != null && attributeReportsResponse.data != null && attributeReportsResponse.data.response.docs.Count > 0)
                {
                    AlertPageList = ConvertModel(attributeReportsResponse);
                    MessageVisibility = false;
                }
                else
                {
                    // Stays null rather than an empty collection; OnLoadMoreAsync creates a new
                    // collection when it finds null.
                    AlertPageList = null;
                }
            }
            catch (Exception e)
            {
                // A failed fetch or conversion clears the list, so stale rows from an earlier
                // gateway are not shown.
                AlertPageList = null;
                logger.Error($"Exception in {ToString()}: {e.Message}", PlatformInterfaces.LogsToWrite.DataLogs);
            }
            finally
            {
                // Recomputes the message on every path: success, empty result and exception.
                ShowAppropriateMessage();
            }
        }

        /// <summary>
        /// Does nothing without a selected gateway. The offset is the current row count. For
        /// example, with 50 rows loaded it requests up to 50 more starting at offset 50.
        /// </summary>
        public async Task OnLoadMoreAsync()
        {
            if (null != CurrentGateway)
            {
                DisplayIndicator(Helper.Helper.GetLocalizedString("indicator_message"));
                try
                {
                    if (AlertPageList == null)
                    {
                        AlertPageList = new ObservableCollection<AlertPageModel>();
                    }
                    // Uses the "alert" tag, like the initial load, so paging continues the same
                    // result set.
                    AttributeReportsResponse attributeReportsResponse = await historyService.GetAttributeReportMoreAsync(AlertPageList.Count, 50,
                        "alert");
                    if (attributeReportsResponse != null && attributeReportsResponse.data != null &&
                        attributeReportsResponse.data.response.docs.Count > 0)
                    {
                        foreach (Doc doc in attributeReportsResponse.data.response.docs)
                        {
                            // Rows are appended one by one to the existing collection, so the
                            // bound list grows in place instead of being replaced.
                            AlertPageList.Add(ConvertFromAlertModel(doc));
                        }
                    }
                }
                catch (Exception e)
                {
                    logger.Error($"Exception in {ToString()}: {e.Message}", PlatformInterfaces.LogsToWrite.DataLogs);
                }
                // Runs after the catch block, so the indicator is hidden whether or not the fetch
                // failed.
                HideIndicator();
            }
        }

        /// <summary>
        /// Order: read the gateway, load (skipped for a null or unreachable gateway), show the
        /// message, then subscribe. Messages sent before the subscriptions are made are not
        /// delivered to this view model.
        /// </summary>
        public override async void OnViewModelActiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelActiveAsync(sender, eventArgs);
            CurrentGateway = ((App)Application.Current).State.SelectedGateway;
            if (CurrentGateway != null && !string.Equals(CurrentGateway.status, "unreachable"))
            {
                await SetAlertListAsync();
            }

            // Needed for the paths that skip loading (no gateway or unreachable), where
            // SetAlertListAsync never runs to set the message.
            ShowAppropriateMessage();

            MessagingCenter.Subscribe<object, AttributeReportsResponse>(this, Helper.Constants.Messages.ALERT_ATTRIBUTE_CHANGED,
            AlertDataChanged);

            MessagingCenter.Subscribe<object, GatewayModel>(this, Helper.Constants.Messages.CURRENT_GATEWAY_CHANGED,
            CurrentGatewayChangedAsync);

            MessagingCenter.Subscribe<object, Doc>(this, Helper.Constants.Messages.HISTORY_ATTRIBUTE_BROADCAST,
                 OnHistoryAttributeBroadcast);

            MessagingCenter.Subscribe<object, GatewayModel>(this, Helper.Constants.Messages.GATEWAY_INFO_CHANGED,
            OnGatewayInfoChanged);
        }

        /// <summary>
        /// Each Unsubscribe uses the same sender and payload types as its Subscribe; a different
        /// type pair would not match and would leave that handler registered.
        /// </summary>
        public override void OnViewModelInactiveAsync(Page sender, EventArgs eventArgs)
        {
            base.OnViewModelInactiveAsync(sender, eventArgs);

            MessagingCenter.Unsubscribe<object, AttributeReportsResponse>(this,
            Helper.Constants.Messages.ALERT_ATTRIBUTE_CHANGED);


            MessagingCenter.Unsubscribe<object, GatewayModel>(this,
              Helper.Constants.Messages.CURRENT_GATEWAY_CHANGED);

            MessagingCenter.Unsubscribe<object, Doc>(this,
                Helper.Constants.Messages.HISTORY_ATTRIBUTE_BROADCAST);

            MessagingCenter.Unsubscribe<object, GatewayModel>(this,
            Helper.Constants.Messages.GATEWAY_INFO_CHANGED);
        }

        /// <summary>
        /// Updates for any other gateway are ignored; for the current one, the new model is kept so
        /// a status change such as "unreachable" updates the message.
        /// </summary>
        private void OnGatewayInfoChanged(object arg1, GatewayModel gatewayModel)
        {
            if (CurrentGateway != null && string.Equals(CurrentGateway.gatewayId, gatewayModel.gatewayId))
            {
                CurrentGateway = gatewayModel;
                ShowAppropriateMessage();
            }
        }

        /// <summary>
        /// Reloads for any non-null gateway without the "unreachable" check used on activation. For
        /// a null gateway, nothing is loaded and only the message is recomputed.
        /// </summary>
        private async void CurrentGatewayChangedAsync(object sender, GatewayModel gatewayModel)
        {
            CurrentGateway = gatewayModel;
            if (CurrentGateway != null)
            {
                await SetAlertListAsync();
            }

            // CurrentGateway was just set to gatewayModel, so whichever branch runs ends by
            // recomputing the message for the new gateway.
            if (CurrentGateway == null)
            {
                CurrentGateway = gatewayModel;
                ShowAppropriateMessage();
            }
            else if (string.Equals(CurrentGateway.gatewayId, gatewayModel.gatewayId))
            {
                CurrentGateway = gatewayModel;
                ShowAppropriateMessage();
            }
        }

        /// <summary>
        /// The payload is not used; it triggers a full reload from the history service. The
        /// returned task is not awaited.
        /// </summary>
        void AlertDataChanged(object arg1, AttributeReportsResponse arg2)
        {

            SetAlertListAsync();
        }


        /// <summary>
        /// Only docs whose tags contain "alert" are added. A new alert goes to index 0, so the list
        /// stays newest-first. When no list exists yet, a one-item collection is assigned, so the
        /// property change reaches the view.
        /// </summary>
        private void OnHistoryAttributeBroadcast(object sender, Doc attributeBroadCast)
        {
            var tempObservableCollecion = new ObservableCollection<AlertPageModel>();

            if (attributeBroadCast.tags.Contains("alert"))
            {
                var temp = ConvertFromAlertModel(attributeBroadCast);
                if (temp != null)
                {
                    if (AlertPageList == null)
                    {
                        tempObservableCollecion.Add(temp);
                        AlertPageList = tempObservableCollecion;
                    }
                    else
                    {
                        AlertPageList.Insert(0, temp);
                    }
                }
            }
        }

        //Convert from API AttributeReportsResponse model to AlertPageModel list.
        private ObservableCollection<AlertPageModel> ConvertModel(AttributeReportsResponse attributeReportsResponse)
        {
            var tempObservableCollecion = new ObservableCollection<AlertPageModel>();
            foreach (Doc doc in attributeReportsResponse.data.response.docs)
            {
                var temp = ConvertFromAlertModel(doc);
                if (temp != null)
                {
                    tempObservableCollecion.Add(temp);
                }
            }
            return tempObservableCollecion;
        }

        /// <summary>
        /// Same mapping as the Doc overload below: the fixed alert icon, a localized time from
        /// _gagent_ts, and the id as the rule id that detail navigation uses.
        /// </summary>
        AlertPageModel ConvertFromAlertModel(AttributeBroadCast attributeBroadCast)
        {
            return new AlertPageModel
            {

                Text = attributeBroadCast.alertMsg,
                Time = Helper.Helper.GetLocalizedDateTimeWithDayResolved(attributeBroadCast._gagent_ts),
                AlertImage = Helper.Helper.GetSvgImageSource("history_alerts_filled.svg"),
                ruleId = attributeBroadCast.id
            };
        }

        private AlertPageModel ConvertFromAlertModel(Doc doc)
        {
            return new AlertPageModel
            {
                Text = doc.alertMsg,
                Time = Helper.Helper.GetLocalizedDateTimeWithDayResolved(doc._gagent_ts),
                AlertImage = Helper.Helper.GetSvgImageSource("history_alerts_filled.svg"),
                ruleId = doc.id
            };
        }
        /// <summary>
        /// Strings longer than 24 characters are cut to 24 by keeping the first 22 characters and
        /// the last 2, which is the length of the yyyy-MM-ddTHH:mm:ss.fffZ pattern.
        /// </summary>
        private string GetTime(String stringDate)
        {
            if (stringDate.Length > 24)
            {
                stringDate = stringDate.Remove(22, stringDate.Length - 24);
            }
            DateTime currentDateTime;
            // The parse result is not checked; if parsing fails, the out value is
            // DateTime.MinValue and that is what gets formatted. AssumeUniversal reads the text as
            // UTC and returns local time, so the day comparison below uses the local date.
            DateTime.TryParseExact(stringDate, "yyyy-MM-dd\\THH:mm:ss.fff\\Z",
                System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AssumeUniversal, out currentDateTime);
            string time = currentDateTime.ToString("hh:mm:ss tt", System.Globalization.CultureInfo.InvariantCulture);
            DateTime date = currentDateTime.Date;
            string dateText = date.ToString("dd-MM-yyyy");
            DateTime today = DateTime.Now.Date;
            // The local date becomes "today" or "yesterday" relative to DateTime.Now; otherwise it
            // is shown as dd-MM-yyyy. The result is "date, hh:mm:ss tt".
            if (date.Equals(today))
            {
                dateText = Helper.Helper.GetLocalizedString("today");
            }
            else if (date.Equals(today.AddDays(-1)))
            {
                dateText = Helper.Helper.GetLocalizedString("yesterday");
            }
            return dateText + ", " + time;
        }
    }
}
