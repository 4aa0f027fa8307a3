/*
 * Lists the log groups a logger call can be tagged with; each member carries a StringValue display
 * text plus a second true argument through the attribute from ZenriDex.Helper.
 */
using ZenriDex.Helper;

namespace ZenriDex.PlatformInterfaces
{
    /// <summary>
    /// Used to write the Custom Specific Write Logs 
    /// </summary>
    public enum LogsToWrite
    {
        /// <summary>
        /// Values run from 0 to 21 without gaps and are set explicitly, so reordering members keeps
        /// their numbers while renumbering changes any value that is stored or compared.
        /// </summary>
        [StringValue("WebSocket Connection", true)]
        WebSocketConnection = 0,
        [StringValue("WebSocket Message Sent", true)]
        WebSocketMessagesSent = 1,
        [StringValue("WebSocket Message Received", true)]
        WebSocketMessageReceived = 2,
        [StringValue("Viewmodel logs", true)]
        ViewmodeLogs = 3,
        [StringValue("Data logs", true)]
        DataLogs = 4,
        [StringValue("Local Storage", true)]
        LocalStorage = 5,
        [StringValue("Camera Logs", true)]
        CameraLogs = 6,
        [StringValue("Helper Logs", true)]
        HelperLogs = 7,
        [StringValue("Broadcast Logs", true)]
        BroadcastLogs = 8,
        [StringValue("File Storage", true)]
        FileStorage = 9,
        [StringValue("Web View Logs", true)]
        WebViewLogs = 10,
        [StringValue("Localize logs", true)]
        LocalizeLogs = 11,
        [StringValue("Localization", true)]
        Localization = 12,
        [StringValue("Cookie", true)]
        Cookie = 13,
        [StringValue("Connection", true)]
        Connection = 14,
        [StringValue("Configuration Error", true)]
        ConfigurationError = 15,
        [StringValue("File", true)]
        File = 16,
        /// <summary>
        /// Info is the default groups value of every ILogger method, so calls that pass no group
        /// are tagged with it.
        /// </summary>
        [StringValue("Info", true)]
        Info = 17,
        [StringValue("Performance", true)]
        Performance = 18,
        [StringValue("Analytic logs", true)]
        AnalyticLogs = 19,
        [StringValue("Native logs", true)]
        NativeLogs = 20,
        [StringValue("Services logs", true)]
        ServicesLogs = 21,
    }
}
