using ZenriDex.Helper;

namespace ZenriDex.PlatformInterfaces
{
    /// <summary>
    /// Used to write the Custom Specific Write Logs 
    /// </summary>
    public enum LogsToWrite
    {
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
        [StringValue("Native logs", true)]
        NativeLogs = 12,
    }
}
