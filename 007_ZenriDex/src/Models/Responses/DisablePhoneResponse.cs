/*
 * Adds no members; it only joins BackendResponse with IBroadcast.
 */
using ZenriDex.Data;
namespace ZenriDex.Models.Responses
{
    public class DisablePhoneResponse : BackendResponse, IBroadcast
    {
    }
}
