/*
 * Empty class that does not derive from BackendRequest.
 */
using ZenriDex.Data;

namespace ZenriDex.Models.Requests
{
    public class PhoneInfoRequest
    {

    }
}
