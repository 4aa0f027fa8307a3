/*
 * Creates device groups on a gateway (createGroup) through App.WebsocketManager; the new group
 * device then arrives as a deviceReport broadcast.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;
using ZenriDex.Helper;
using ZenriDex.Models.Requests;
using ZenriDex.Models.Responses;

[assembly: Dependency(typeof(ZenriDex.Data.Group.GroupService))]
namespace ZenriDex.Data.Group
{
    /// <summary>
    /// Registered with the Xamarin.Forms DependencyService by the assembly attribute, so callers
    /// resolve it through DependencyService instead of constructing it.
    /// </summary>
    public class GroupService : IGroupService
    {
        /// <summary>
        /// Uses the gateway selected in the app state; with no state or no selected gateway,
        /// gatewayId is passed on as null and the request is still sent.
        /// </summary>
        public Task<CreateGroupResponse> CreateGroupAsync(string name, List<Child> children)
            => CreateGroupAsync(((App)Application.Current).State?.SelectedGateway?.gatewayId, name, children);

        /// <summary>
        /// Builds one createGroup request from the arguments and returns the websocket manager's
        /// typed reply task.
        /// </summary>
        public Task<CreateGroupResponse> CreateGroupAsync(string gatewayId, string name, List<Child> children)
            => App.WebsocketManager.SendAsync<CreateGroupRequest, CreateGroupResponse>(new CreateGroupRequest
            {
                action = Constants.CreateGroupAction,
                gatewayId = gatewayId,
                name = name,
                children = children
            });
    }
}
