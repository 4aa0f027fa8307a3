/*
 * Holds the hub tile's state. A list of remote ids from incap attribute "0000" drives the count,
 * its visibility, the icon, the title and where a tap leads. The constructor reads the initial
 * list as either a JSON array token or a JSON string, and UpdateControl later replaces it. All of
 * these properties are computed from the list, so setting RemoteChildrenIds raises change
 * notifications for each of them.
 */
using System.Collections.Generic;
using System.Windows.Input;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ZenriDex.Helper;
using ZenriDex.Models.Responses;
using Xamarin.Forms;
using ZenriDex.Views.Devices.Tuya.IR;

namespace ZenriDex.Views.UserControls.ClusterSupport.IRControl
{
    public class IRControlModel : ControlModelBase
    {
        #region Public properties

        /// <summary>
        /// This is null until a list is read, and HasChildren treats null as zero, so an empty list
        /// also counts as having no remotes.
        /// </summary>
        public int? ChildrenCount => RemoteChildrenIds?.Count;
        public bool HasChildren => (ChildrenCount ?? 0) > 0;
        public ImageSource Icon => Helper.Helper.GetSvgImageSource(HasChildren ? "list_arrowright.svg" : "list_addplus.svg");
        public ICommand OnIRTappedCommand { get; }
        public string Title => Helper.Helper.GetLocalizedString((HasChildren) ? "ir_control_title" : "ir_control_alternative_title");
        #endregion

        #region Private variables
        private ICollection<string> remoteChildrenIds;
        #endregion

        #region Public Properties

        public ICollection<string> RemoteChildrenIds
        {
            get => remoteChildrenIds;
            set
            {
                // List does not override Equals, so a freshly deserialized list with the same ids
                // still replaces the old one and raises notifications.
                if (Equals(RemoteChildrenIds, value))
                {
                    return;
                }

                remoteChildrenIds = value;
                OnPropertyChanged(nameof(ChildrenCount));
                OnPropertyChanged(nameof(HasChildren));
                OnPropertyChanged(nameof(Icon));
                OnPropertyChanged(nameof(Title));
                OnPropertyChanged(nameof(RemoteChildrenIds));
            }
        }
        #endregion

        public IRControlModel(string deviceId,
                                string gatewayId,
                                string endpoint,
                                string clusterId,
                                Incap incap) : base(clusterId, endpoint, deviceId, gatewayId)
        {
            DeviceID = deviceId;
            GatewayID = gatewayId;
            this.clusterId = clusterId;
            this.endpoint = endpoint;
            OnIRTappedCommand = new Command(OnIRTapped);
            GetInitialValues(incap);
        }

        #region Public methods

        /// <summary>
        /// Update the control with the new incap attribute values
        /// </summary>
        /// <param name="incap"></param>
        public override void UpdateControl(Incap incap)
        {
            // Both a JArray and a string produce JSON text from ToString, so either form parses,
            // but malformed JSON makes DeserializeObject throw.
            if (incap.ContainsKey("0000"))
            {
                RemoteChildrenIds = JsonConvert.DeserializeObject<List<string>>(
                    incap["0000"].ToString());
            }
        }

        #endregion

        #region Private methods

        private void GetInitialValues(Incap incap)
        {
            if (incap.ContainsKey("0000"))
            {
                // A value of any other type leaves RemoteChildrenIds null, so the tile shows its
                // add state.
                switch (incap["0000"])
                {
                    case JArray array:
                        RemoteChildrenIds = array.ToObject<ICollection<string>>();
                        break;
                    case string arrayString:
                        RemoteChildrenIds = JsonConvert.DeserializeObject<List<string>>(arrayString);
                        break;
                }
            }
        }

        private void OnIRTapped(object obj)
        {
            // HasChildren is checked when the tap happens, so the destination follows the latest
            // list.
            if (HasChildren)
            {
                Helper.Helper.NavigatePage(new RemoteChildrenPage(DeviceID, endpoint));
            }
            else
            {
                Helper.Helper.NavigatePage(new SelectCategoryPage(DeviceID, endpoint));
            }
        }
        #endregion
    }
}
