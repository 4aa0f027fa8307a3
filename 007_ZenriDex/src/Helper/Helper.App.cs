/*
 * Helpers that read the app's state: the web pages of the signed-in user's channel, the default
 * hub type and the app's name and version for the backend.
 */
using System;
using Xamarin.Forms;
using ZenriDex.PlatformInterfaces;
using ZenriDex.ViewModels.Gateways;

namespace ZenriDex.Helper
{
    public static partial class Helper
    {
        /// <summary>
        /// e.g. "MyHome/2.3.1".
        /// </summary>
        public static string GetAppInfo()
            => $"{App.AppName}/{DependencyService.Get<IPlatformInfo>()?.GetVersion() ?? App.VersionName}";

        /// <summary>
        /// The channel's web root in the user's language, e.g. "https://host/de/".
        /// </summary>
        private static string GetChannelWebRoot()
        {
            var channelInfo = ((App)Application.Current).State.GetLoginResponse?.data?.channelInfo;
            if (channelInfo == null)
            {
                return string.Empty;
            }
            var language = DependencyService.Get<ILocalize>().GetCurrentCultureInfo().TwoLetterISOLanguageName;
            return channelInfo.webHost + channelInfo.webRootPath?.Replace("{LANGUAGE}", language);
        }

        /// <summary>
        /// A page of the channel's web site, e.g. the imprint or the terms.
        /// </summary>
        public static string GenerateApplicationUrl(string path) => GetChannelWebRoot() + path;

        /// <summary>
        /// A help page path from the meta tables; an absolute address is used as it is.
        /// </summary>
        public static string GetPairingHelpUrl(string help)
        {
            if (Uri.TryCreate(help, UriKind.Absolute, out _))
            {
                return help;
            }
            return GetChannelWebRoot() + help;
        }

        /// <summary>
        /// The channel's first hub type, as offered when a single hub type is available.
        /// </summary>
        public static AddHub GetDefaultHub()
        {
            var hub = new AddHub();
            var hubs = ((App)Application.Current).State.GetLoginResponse?.data?.channelInfo?.hubs;
            if (hubs == null || hubs.Count == 0)
            {
                return hub;
            }
            hub.DefaultName = hubs[0].defaultName;
            hub.GatewayIcon = GetSvgImageSource(hubs[0].icon);
            hub.Help = GetPairingHelpUrl(hubs[0].help);
            hub.HubName = hubs[0].defaultName;
            hub.Id = hubs[0].id;
            return hub;
        }
    }
}
