/*
 * The gateway's Z-Wave controller: exclusion mode (remove a Z-Wave device), learn mode (join
 * another controller's network) and factory reset (after confirmation). A mode's label reads
 * "active" in gray while its request runs; a failed request shows its error message.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using PCLAppConfig;
using Xamarin.Forms;
using ZenriDex.Data.Gateway;
using ZenriDex.Models.Responses;
using ZenriDex.PlatformInterfaces;

namespace ZenriDex.ViewModels.Gateways
{
    /// <summary>
    /// Each of the three commands sends one gateway request through RunAsync, which turns the
    /// result into at most one toast. Exclusion and learn switch their label to the gray active
    /// look before the request and back to idle after it. RunAsync catches exceptions from the
    /// request, so the label is reset on success, failure and exception alike.
    /// </summary>
    public class ZWaveSettingsPageViewModel : ViewModelBase
    {
        readonly IGatewayService gatewayService;
        readonly ILogger logger;
        /// <summary>
        /// The idle color is read once per instance from the "main_app_color" app setting, and
        /// Color.FromHex parses it as a hex color string.
        /// </summary>
        readonly Color idleColor = Color.FromHex(ConfigurationManager.AppSettings["main_app_color"]);

        public ZWaveSettingsPageViewModel(INavigation navigation, Page page)
        {
            gatewayService = DependencyService.Get<IGatewayService>();
            logger = DependencyService.Get<ILogManager>().GetLog();
            // Both labels start in the idle text and color before the commands exist.
            SetExclusion(false);
            SetLearn(false);
            ZwaveExclusionModeSelectCommand = new Command(async () =>
            {
                SetExclusion(true);
                await RunAsync(gatewayService.SetZWaveExclusionModeAsync, "zwave_exclusion_mode_success_message", "zwave_exclusion_mode_error_message");
                SetExclusion(false);
            });
            ZwaveLearnModeSelectCommand = new Command(async () =>
            {
                SetLearn(true);
                // A null success key means a successful learn request shows no toast; only a
                // failure is reported.
                await RunAsync(gatewayService.SetZWaveLearnModeAsync, null, "zwave_learn_mode_error_message");
                SetLearn(false);
            });
            ZwaveResetSelectCommand = new Command(async () =>
            {
                // The reset request is sent only when the confirm dialog returns true. Cancelling
                // sends nothing.
                if (await Helper.Helper.ShowConfirmDialog(Helper.Helper.GetLocalizedString("zwave_reset_message_title"), Helper.Helper.GetLocalizedString("zwave_reset_message"),
                    Helper.Helper.GetLocalizedString("zwave_reset"), Helper.Helper.GetLocalizedString("cancel"), true))
                    await RunAsync(gatewayService.ResetZWaveAsync, null, "zwave_reset_error_message");
            });
        }

        public string ZWaveExclusionModeLabelText { get; set; }
        public Color ZWaveExclusionModeLabelTextColor { get; set; }
        public string ZWaveLearnModeLabelText { get; set; }
        public Color ZWaveLearnModeLabelTextColor { get; set; }
        public ICommand ZwaveExclusionModeSelectCommand { get; }
        public ICommand ZwaveLearnModeSelectCommand { get; }
        public ICommand ZwaveResetSelectCommand { get; }

        void SetExclusion(bool active)
        {
            ZWaveExclusionModeLabelText = Helper.Helper.GetLocalizedString(active ? "z_wave_exclusion_mode_active" : "zwave_activate");
            ZWaveExclusionModeLabelTextColor = active ? Color.Gray : idleColor;
        }

        void SetLearn(bool active)
        {
            // While active, the learn label shows the generic indicator message rather than a
            // mode-specific text.
            ZWaveLearnModeLabelText = Helper.Helper.GetLocalizedString(active ? "indicator_message" : "zwave_activate");
            ZWaveLearnModeLabelTextColor = active ? Color.Gray : idleColor;
        }

        /// <summary>
        /// A null response or any status other than exactly "ok" shows the error toast. A status of
        /// "ok" shows the success toast only when successKey is non-null. An exception is logged
        /// and shows the same error toast.
        /// </summary>
        async Task RunAsync(Func<Task<ZWaveResponse>> request, string successKey, string errorKey)
        {
            try
            {
                var response = await request();
                if (!string.Equals(response?.status, "ok"))
                    Helper.Helper.ShowToast(Helper.Helper.GetLocalizedString(errorKey));
                else if (successKey != null)
                    Helper.Helper.ShowToast(Helper.Helper.GetLocalizedString(successKey));
            }
            catch (Exception e)
            {
                logger.Error("Exception: " + e.Message, LogsToWrite.ViewmodeLogs, nameof(RunAsync));
                Helper.Helper.ShowToast(Helper.Helper.GetLocalizedString(errorKey));
            }
        }
    }
}
