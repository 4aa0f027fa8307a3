/*
 * Holds one video feed's stream URL, thumbnail, title, close-button flag and device ids. Its plain
 * properties never notify bindings.
 */
namespace ZenriDex.Models
{
    public class VideoDataModel
    {
        public string VideoUrl { get; set; }
        public string ThumbnailUrl { get; set; }
        public string Title { get; set; }
        public bool IsCloseVisible { get; set; }
        public string DeviceID { get; set; }
        public string EndpointId { get; set; }

        /// <summary>
        /// Omitted optional strings become empty strings. A null title is replaced with "", but
        /// other null arguments stay null.
        /// </summary>
        public VideoDataModel(string videoUrl, string title, string thumbnailUrl = "",bool isCloseVisible = false, string deviceID = "", string endpointId = "")
        {
            VideoUrl = videoUrl;
            ThumbnailUrl = thumbnailUrl;
            Title = title ?? "";
            IsCloseVisible = isCloseVisible;
            DeviceID = deviceID;
            EndpointId = endpointId;
        }
    }
}
