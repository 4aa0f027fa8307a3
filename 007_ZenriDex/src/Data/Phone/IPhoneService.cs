/*
 * The phones (geofencing) of the user's gateways (implemented by PhoneService).
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ZenriDex.Data.Phone.Model;
using ZenriDex.Models.Responses;
using ZenriDex.Helper;

namespace ZenriDex.Data.Phone
{
    public interface IPhoneService
    {
        /// <summary>
        /// The phone mode is passed here as an int, while UpdatePhone takes the
        /// GeofenceCluster.PhoneModes enum.
        /// </summary>
        Task<CreatePhoneResponse> CreatePhone(string phoneId, string phonename, bool trackingEnabled, int phoneMode);
        Task<DeviceRemoveResponse> DeletePhone(string phoneId);
        List<PhoneModel> GetAllPhones();
        Task UpdatePhone(string phoneId, string name, bool tracking, Constants.DevicesGroup.GeofenceCluster.PhoneModes mode);
        /// <summary>
        /// Gateway id, API address and token are passed by the caller on every call. The method is
        /// void, so there is no task to await and no result to check.
        /// </summary>
        void ChangePhoneStatus(string gatewayId, string phoneId, string phoneStatus, string phoneAPIURL, string token);
    }
}
