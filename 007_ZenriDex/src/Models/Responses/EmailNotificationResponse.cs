/*
 * data is typed object, so any JSON shape is accepted alongside a status string.
 */
using ZenriDex.Data;
namespace ZenriDex.Models.Responses
{
    public class EmailNotificationResponse : BackendResponse
    {

        public object data { get; set; }
        public string status { get; set; }

    }
}
