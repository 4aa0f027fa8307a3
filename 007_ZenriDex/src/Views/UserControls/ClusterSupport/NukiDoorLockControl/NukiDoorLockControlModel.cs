/*
 * Turns device attributes into the card's status text and visibility. The constructor and
 * UpdateControl both go through GetDoorLockState, so the first read and every later update follow
 * the same rules. Properties are set through SetProperty so that the bound card refreshes.
 */
using System;
using ZenriDex.Models.Responses;
using ZenriDex.Models.Requests;
using ZenriDex.Helper;

namespace ZenriDex.Views.UserControls.ClusterSupport.NukiDoorLockControl
{
    public class NukiDoorLockControlModel : ControlModelBase
    {
        
        private string statusText;
        /// <summary>
        /// Starts true so the card shows until an attribute read hides it.
        /// </summary>
        private bool isNukiControlVisible = true;

        public NukiDoorLockControlModel(Incap incap, string deviceId, string gatewayId, string endPoint) : base("FF92", endPoint)
        {

            GetInitialValues(incap);

        }



        public string StatusText
        {
            get
            {
                return statusText;
            }
            set
            {
                SetProperty(ref statusText, value);
            }
        }

        public bool IsNukiControlVisible
        {
            get
            {
                return isNukiControlVisible;
            }
            set
            {
                SetProperty(ref isNukiControlVisible, value);
            }
        }


        public override void UpdateControl(Incap incap)
        {
            GetDoorLockState(incap);
        }

        public void GetInitialValues(Incap incap)
        {
            GetDoorLockState(incap);
        }

        /// <summary>
        /// Reads attribute "0000" as the device type and "0001" as the state number. For example,
        /// type "0" with state 3 passes "3" to the lock lookup, and type "2" with state 3 passes it
        /// to the opener lookup.
        /// </summary>
        private void GetDoorLockState(Incap incap)
        {
            string deviceType = Helper.Helper.TryGetAttribute<string>(incap, 
                                                                "0000");
            if (!string.IsNullOrEmpty(deviceType))
            {
                int? state = Helper.Helper.TryGetAttribute<int?>(incap, "0001");

                // When the type is present but the state is missing, the text reads unknown and
                // the card stays visible.
                if (state != null)
                {
                    if (string.Equals(deviceType, "0"))
                    {
                        StatusText = Helper.Helper.GetLocalizedNukiDoorLockState(state.Value.ToString());
                        IsNukiControlVisible = true;
                    }
                    else if (string.Equals(deviceType, "2"))
                    {
                        StatusText = Helper.Helper.GetLocalizedNukiDoorOpenerState(state.Value.ToString());
                        IsNukiControlVisible = true;
                    }
                    else
                    {
                        // Any other type hides the card and leaves StatusText as it was.
                        IsNukiControlVisible = false;
                    }


                }
                else
                {
                    StatusText = Helper.Helper.GetLocalizedString("nuki_door_lock_state_unknown");
                }
            }
            else
            {
                // A null or empty type hides the card, and StatusText keeps its previous value.
                IsNukiControlVisible = false;
            }
            
            

        }

        


    }
}
