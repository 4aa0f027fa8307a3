/*
 * Drives the gateway invitation popup from an invitation link. The constructor pulls a key out of
 * the link. CheckInvite then asks the gateway service whether that key is valid and fills the
 * title, message and buttons for success or error. The next button either closes the popup (in the
 * error state) or accepts the invitation. Acceptance compares the returned gateways with the app's
 * stored ones; when any are new, it refreshes the login response, requests metadata and selects
 * the first new gateway. IsBusy wraps each service call, and failures are shown as error texts
 * instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using ZenriDex.PlatformInterfaces;
using ZenriDex.Data.Configuration;
using ZenriDex.Data.Gateway;
using ZenriDex.Helper;
using ZenriDex.Models.Gateway;
using ZenriDex.ViewModels;
using Xamarin.Forms;

namespace ZenriDex.Controls.GatewayInvitationControl
{
    public class GatewayInvitationControlViewModel : ViewModelBaseFody
    {
        // MARK: Visual commands and bindings

        public ICommand GoNextCommand { get; protected set; }
        public ICommand DismissCommand { get; protected set; }

        /// <summary>
        /// Starts true, so the popup shows as busy until CheckInvite completes. Each call sets it
        /// again and clears it in finally.
        /// </summary>
        private bool _isBusy = true;
        public bool IsBusy
        {
            get
            {
                return _isBusy;
            }
            set
            {
                SetProperty(ref _isBusy, value);
            }
        }

        private string _title;
        public string Title
        {
            get
            {
                return _title;
            }
            set
            {
                SetProperty(ref _title, value);
            }
        }

        private string _message;
        public string Message
        {
            get
            {
                return _message;
            }
            set
            {
                SetProperty(ref _message, value);
            }
        }

        private string _postAcceptButtonText;
        public string PostAcceptButtonText
        {
            get
            {
                return _postAcceptButtonText;
            }
            set
            {
                SetProperty(ref _postAcceptButtonText, value);
            }
        }

        private string _invitationButtonText;
        public string InvitationButtonText
        {
            get
            {
                return _invitationButtonText;
            }
            set
            {
                SetProperty(ref _invitationButtonText, value);
            }
        }

        /// <summary>
        /// Hidden until CheckInvite runs; every branch of CheckInvite shows it.
        /// </summary>
        private bool _isNextVisible = false;
        public bool IsNextVisible
        {
            get
            {
                return _isNextVisible;
            }
            set
            {
                SetProperty(ref _isNextVisible, value);
            }
        }

        /// <summary>
        /// False marks the error state. CheckInvite hides it on every failure, and GoNextClicked
        /// then closes the popup instead of accepting.
        /// </summary>
        private bool _isDismissVisible = true;
        public bool IsDismissVisible
        {
            get
            {
                return _isDismissVisible;
            }
            set
            {
                SetProperty(ref _isDismissVisible, value);
            }
        }

        /// <summary>
        /// Set to false once accepting starts; nothing in this class sets it back.
        /// </summary>
        private bool _isInteracting = true;
        public bool IsInteracting
        {
            get
            {
                return _isInteracting;
            }

            set
            {
                SetProperty(ref _isInteracting, value);
            }
        }

        // MARK: Configuration Properties

        private readonly IConfigurationService _configurationService;
        private readonly IGatewayService _gatewayService;
        private Uri _invitationUrl;
        /// <summary>
        /// The key sent to the gateway service. It is empty when the link is null or contains none
        /// of the configured fragments, and both CheckInvite and AcceptInvite treat an empty key as
        /// an error without calling the service.
        /// </summary>
        private string _rsaKey;
        private readonly ILogger _logger;

        public GatewayInvitationControlViewModel(Uri invitationUrl)
        {
            // The configuration service must be fetched before GetRSA runs, because GetRSA reads
            // the link fragments from it.
            _configurationService = DependencyService.Get<IConfigurationService>();
            _gatewayService = DependencyService.Get<IGatewayService>();
            _invitationUrl = invitationUrl;
            _rsaKey = GetRSA();
            DismissCommand = new Command(DismissClicked);
            GoNextCommand = new Command(GoNextClicked);
            _logger = DependencyService.Get<ILogManager>().GetLog();
            // Both button texts start as the localized close text. CheckInvite and AcceptInvite
            // replace them only on success.
            PostAcceptButtonText = Helper.Helper.GetLocalizedString("close");
            InvitationButtonText = Helper.Helper.GetLocalizedString("close");
        }

        // MARK: Private Methods

        private string GetRSA()
        {
            // Once any configured fragment occurs in the link, the key is the text after the
            // link's last slash. A link ending in "/abc7" gives "abc7", and a matching link that
            // ends in a slash gives an empty key.
            if (_invitationUrl != null)
            {
                var uri = _invitationUrl.ToString();
                foreach (var fragment in _configurationService.GetInvitationLinkFragments())
                {
                    if (uri.IndexOf(fragment) != -1)
                    {
                        return uri.Substring(uri.LastIndexOf('/') + 1);
                    }
                }
            }
            return string.Empty;
        }

        public async Task CheckInvite()
        {
            try
            {
                IsBusy = true;
                if (!string.IsNullOrEmpty(_rsaKey))
                {
                    // Only an exact, case-sensitive "confirm" counts as valid. A null response or
                    // any other value falls to the error branch.
                    GatewayInvitationResponseModel data = await _gatewayService.CheckInvitationLink(_rsaKey);
                    if (data != null && string.Equals(data.Data, "confirm"))
                    {
                        Title = Helper.Helper.GetLocalizedString("gateway_invitation_success_title");
                        Message = Helper.Helper.GetLocalizedString("gateway_invitation_success_message");
                        IsNextVisible = true;
                        InvitationButtonText = Helper.Helper.GetLocalizedString("gateway_invitation_next_button");
                    }
                    else
                    {
                        Title = Helper.Helper.GetLocalizedString("gateway_invitation_error_title");
                        Message = Helper.Helper.GetLocalizedString("gateway_invitation_error_message");
                        IsNextVisible = true;
                        IsDismissVisible = false;
                    }
                }
                else
                {
                    Title = Helper.Helper.GetLocalizedString("gateway_invitation_error_title");
                    Message = Helper.Helper.GetLocalizedString("gateway_invitation_error_message");
                    IsNextVisible = true;
                    IsDismissVisible = false;
                }
            }
            catch (Exception ex)
            {
                Title = Helper.Helper.GetLocalizedString("gateway_invitation_error_title");
                Message = Helper.Helper.GetLocalizedString("gateway_invitation_error_message");
                IsNextVisible = true;
                IsDismissVisible = false;
                // The failure is logged and shown with the same texts and buttons as an invalid
                // link.
                _logger.Error($"Error in {nameof(CheckInvite)}: {ex}", LogsToWrite.ViewmodeLogs,
                        nameof(CheckInvite));
            }
            finally
            {
                IsBusy = false;
            }
        }

        public async Task AcceptInvite()
        {
            try
            {
                IsBusy = true;
                if (!string.IsNullOrEmpty(_rsaKey))
                {
                    var data = await _gatewayService.AcceptInvitationLink(_rsaKey);
                    // Any null along the chain, or an empty list, makes the condition false and
                    // shows the accept error.
                    if (data?.data?.gateways?.Count > 0)
                    {
                        Title = Helper.Helper.GetLocalizedString("gateway_accept_invitation_success_title");
                        Message = Helper.Helper.GetLocalizedString("gateway_accept_invitation_success_message");
                        // let us see if we have at least one new gateway
                        IList<GatewayModel> currentGateways = new List<GatewayModel>();
                        // Without stored gateways, every returned gateway counts as new.
                        if (((App)Application.Current).State?.Gateways != null)
                        {
                            currentGateways = ((App)Application.Current).State.Gateways;
                        }
                        // A returned gateway is new when no stored gateway has the same id,
                        // matching the stored gatewayId ordinally against the returned id.
                        var newGateways = data.data.gateways.Where(s => !currentGateways.Any(x => string.Equals(x.gatewayId, s.id))).ToList();
                        if (newGateways?.Count > 0)
                        {
                            // we have new gateways, let us refresh the login response
                            PostAcceptButtonText = Helper.Helper.GetLocalizedString("done");
                            // The stored login response gets the full returned list, not only the
                            // new gateways, before metadata is requested for it. The first new
                            // gateway is selected only after that request has been awaited.
                            var loginResponse = ((App)Application.Current).State.GetLoginResponse;
                            loginResponse.data.gateways = data?.data?.gateways;
                            // we want to request the metadata
                            await _gatewayService.RequestMetadata(loginResponse);
                            // we want to select the first one of the newly added gateways
                            await _gatewayService.SelectGatewayAsync(newGateways.First().id, true);
                        }
                        else
                        {
                            // we have none, we have accepted the invitation, but it must be one of the existing gateways.
                            Title = Helper.Helper.GetLocalizedString("gateway_invitation_error_title");
                            // The invitation was accepted, but every returned gateway was already
                            // stored, so this is shown as an error and PostAcceptButtonText stays
                            // the close text.
                            Message = Helper.Helper.GetLocalizedString("gateway_accept_invitation_error_message");
                        }
                    }
                    else
                    {
                        Title = Helper.Helper.GetLocalizedString("gateway_invitation_error_title");
                        Message = Helper.Helper.GetLocalizedString("gateway_accept_invitation_error_message");
                    }
                }
                else
                {
                    Title = Helper.Helper.GetLocalizedString("gateway_invitation_error_title");
                    Message = Helper.Helper.GetLocalizedString("gateway_accept_invitation_error_message");
                }
            }
            catch (Exception ex)
            {
                // Errors in AcceptInvite change only the texts; button visibility stays as
                // CheckInvite left it.
                Title = Helper.Helper.GetLocalizedString("gateway_invitation_error_title");
                Message = Helper.Helper.GetLocalizedString("gateway_accept_invitation_error_message");
                _logger.Error($"Error in {nameof(AcceptInvite)}: {ex}", LogsToWrite.ViewmodeLogs,
                        nameof(AcceptInvite));
            }
            finally
            {
                IsBusy = false;
            }
        }

        private void DismissClicked(object obj)
        {
            PopupHelper.ClosePopup<GatewayInvitationControl>();
        }

        private void GoNextClicked(object obj)
        {
            // In the error state, the next button just closes the popup.
            if (!IsDismissVisible)
            {
                DismissClicked(null);
            }
            else
            {
                // AcceptInvite is started without awaiting. It catches its own exceptions and
                // updates the bindings when it finishes, while IsInteracting stays false.
                IsInteracting = false;
                AcceptInvite();
            }
        }
    }
}
