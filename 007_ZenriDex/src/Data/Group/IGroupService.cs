/*
 * Declares group creation from a name and a list of Child entries, with an overload that also
 * takes a target gatewayId.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ZenriDex.Models.Requests;
using ZenriDex.Models.Responses;

namespace ZenriDex.Data.Group
{
    public interface IGroupService
    {
        Task<CreateGroupResponse> CreateGroupAsync(string name, List<Child> children);
        Task<CreateGroupResponse> CreateGroupAsync(string gatewayId, string name, List<Child> children);
    }
}
