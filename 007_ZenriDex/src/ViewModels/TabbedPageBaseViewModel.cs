/*
 * Decides from a gateway's state whether a tabbed screen shows a message in place of its content,
 * through four bindable properties set with SetProperty. Derived view models call SetMessage with
 * the current gateway. A null gateway or the "unreachable" status fills Title and Message with
 * localized text, shows the message, stops the busy indicator and returns true. Any other status
 * hides the message and returns false.
 */
using ZenriDex.Helper;
using ZenriDex.Models;
using ZenriDex.Models.Gateway;

namespace ZenriDex.ViewModels
{
    public class TabbedPageBaseViewModel : ViewModelBase
    {
        #region PROPERTIES
        private bool messageVisibility;
        public bool MessageVisibility
        {
            get { return messageVisibility; }
            set { SetProperty(ref messageVisibility, value); }
        }

        private bool isActivityIndicatorRunning;
        public bool IsActivityIndicatorRunning
        {
            get { return isActivityIndicatorRunning; }
            set { SetProperty(ref isActivityIndicatorRunning, value); }
        }

        private string title;
        public string Title
        {
            get { return title; }
            set { SetProperty(ref title, value); }
        }

        private string message;
        public string Message
        {
            get { return message; }
            set { SetProperty(ref message, value); }
        }
        #endregion

        #region METHODS
        /// <summary>
        /// Sets the message and the message visibility depending on the state of the current gateway.
        /// </summary>
        /// <param name="currentGateway">The current gateway.</param>
        protected bool SetMessage(GatewayModel currentGateway)
        {
            if (currentGateway != null)
            {
                // string.Equals on two strings compares ordinally and case-sensitively, so
                // "Unreachable" or a null status falls to the else branch and hides the message.
                if (string.Equals(currentGateway.status, "unreachable"))
                {
                    //The gateway is unreachable.
                    MessageVisibility = true;
                    Title = Helper.Helper.GetLocalizedString("unreachable_title");
                    Message = Helper.Helper.GetLocalizedString("unreachable_msg");
                    IsActivityIndicatorRunning = false;
                    return true;
                }
                else
                {
                    // Only visibility changes here; Title, Message and IsActivityIndicatorRunning
                    // keep whatever values they last had.
                    MessageVisibility = false;
                    return false;
                }
            }
            else
            {
                //There is no gateway.
                MessageVisibility = true;
                Title = Helper.Helper.GetLocalizedString("no_gateway_title_all");
                Message = Helper.Helper.GetLocalizedString("no_gateway_message_all");
                IsActivityIndicatorRunning = false;
                return true;
            }
        }
        #endregion
    }
}
