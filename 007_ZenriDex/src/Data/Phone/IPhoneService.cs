/*
 * The phones (geofencing) of the user's gateways (implemented by PhoneService).
 */
using System.Threading.Tasks;
using ZenriDex.Helper;

namespace ZenriDex.Data.Phone
{
    public interface IPhoneService
    {
        Task UpdatePhone(string phoneId, string name, bool tracking, Constants.DevicesGroup.GeofenceCluster.PhoneModes mode);
    }
}
