/*
 * Keeps the selected gateway's rules (State.RulesResponse) and scenes and sends the rule and scene
 * requests through App.WebsocketManager: get/save/delete rules and schedules, and the "scenes"
 * gateway functions (list, create, edit, delete, run, test). Rule broadcasts are merged into the
 * list and passed on with MessagingCenter (Constants.Messages).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using ZenriDex.Helper;
using ZenriDex.Models;
using ZenriDex.Models.Requests;
using ZenriDex.Models.Responses;

[assembly: Dependency(typeof(ZenriDex.Data.Rules.RuleService))]
namespace ZenriDex.Data.Rules
{
    /// <summary>
    /// The assembly Dependency attribute registers this class with DependencyService. The rules
    /// live in the app's State and the scenes in a static field, so every instance sees the same
    /// data.
    /// </summary>
    public class RuleService : IRuleService
    {
        /// <summary>
        /// The module name sent with every scene request; rules use their own actions instead.
        /// </summary>
        const string ScenesModule = "scenes";

        /// <summary>
        /// The selected gateway's scenes, as the last get_scenes answered.
        /// </summary>
        static SceneResponse scenes;

        /// <summary>
        /// Read from the running App on every access. It can be null, which is why callers go
        /// through ?. on it.
        /// </summary>
        State.DALROFENState State => ((App)Application.Current).State;

        /// <summary>
        /// Null when there is no State or no gateway is selected. Requests built then carry a null
        /// gatewayId, and broadcast and answer checks compare against null.
        /// </summary>
        string SelectedGatewayId => State?.SelectedGateway?.gatewayId;

        /// <summary>
        /// Every rule and scene request in this class goes through this one call to
        /// App.WebsocketManager.
        /// </summary>
        Task<TResponse> SendAsync<TRequest, TResponse>(TRequest request) where TRequest : BackendRequest where TResponse : BackendResponse
            => App.WebsocketManager.SendAsync<TRequest, TResponse>(request);

        #region Rules

        /// <summary>
        /// Returns only the cached answer and sends nothing. It stays null until GetRulesAsync has
        /// stored an answer for the selected gateway.
        /// </summary>
        public GetRulesResponse GetRules() => State?.RulesResponse;

        public Task<GetRulesResponse> GetRulesAsync() => GetRulesAsync(SelectedGatewayId);

        /// <summary>
        /// The answer is cached only when it is not null and gatewayId is still the selected
        /// gateway once it arrives. So an answer for another gateway, or one that arrives after the
        /// user switched gateways, is returned but never replaces the cached rules.
        /// </summary>
        public async Task<GetRulesResponse> GetRulesAsync(string gatewayId)
        {
            var response = await SendAsync<GetRulesRequest, GetRulesResponse>(new GetRulesRequest { action = Constants.GetRulesAction, gatewayId = gatewayId });
            if (response != null && gatewayId == SelectedGatewayId)
            {
                State.RulesResponse = response;
            }
            return response;
        }

        /// <summary>
        /// The cache is used first, and a request is sent only when it is empty. ToList copies the
        /// rule list, so callers cannot change the cached list through the result. With no rules at
        /// all, the result is an empty collection.
        /// </summary>
        public async Task<IReadOnlyCollection<GetRulesDatum>> GetRulesReadOnly()
        {
            var rules = GetRules() ?? await GetRulesAsync();
            return (rules?.data ?? new List<GetRulesDatum>()).ToList().AsReadOnly();
        }

        public async Task<IReadOnlyCollection<GetRulesDatum>> GetRulesReadOnly(string deviceId) => (await GetRulesForDevice(deviceId)).AsReadOnly();

        /// <summary>
        /// Looks only in the cache, so it gives null before any rules were fetched.
        /// </summary>
        public GetRulesDatum GetRule(string ruleId) => GetRules()?.data?.FirstOrDefault(r => r.id == ruleId);

        /// <summary>
        /// A rule matches when any check or any action names the device; null checks or actions
        /// count as no match. Example: a rule with checks null and one action with deviceId "d1" is
        /// returned for "d1" and not for "d2".
        /// </summary>
        public async Task<List<GetRulesDatum>> GetRulesForDevice(string deviceId)
        {
            var rules = await GetRulesReadOnly();
            return rules.Where(r => (r.checks?.Any(c => c.deviceId == deviceId) ?? false) || (r.actions?.Any(a => a.deviceId == deviceId) ?? false)).ToList();
        }

        /// <summary>
        /// Only the id and the enabled flag are sent; the rule's other fields are not part of this
        /// request.
        /// </summary>
        public Task<SaveRulesResponse> UpdateRuleStatus(string ruleId, bool enabledStatus)
        {
            return SendAsync<SaveRulesRequest, SaveRulesResponse>(new SaveRulesRequest
            {
                action = Constants.SaveRulesAction,
                gatewayId = SelectedGatewayId,
                data = new List<SaveRulesDatum> { new SaveRulesDatum { id = ruleId, enabled = enabledStatus } }
            });
        }

        /// <summary>
        /// Copies the editable fields of the rule into an EditRuleDatum. Action and gateway are set
        /// here, so UpdateScheduleAsync keeps them as they are.
        /// </summary>
        public Task<SaveRulesResponse> UpdateRuleAsync(GetRulesDatum request)
        {
            return UpdateScheduleAsync(new EditRuleRequest
            {
                action = Constants.SaveRulesAction,
                gatewayId = SelectedGatewayId,
                data = new List<EditRuleDatum>
                {
                    new EditRuleDatum
                    {
                        id = request.id,
                        name = request.name,
                        type = request.type,
                        templateId = request.templateId,
                        enabled = request.enabled,
                        timezone = request.timezone,
                        timezoneReference = request.timezoneReference,
                        checks = request.checks,
                        actions = request.actions
                    }
                }
            });
        }

        /// <summary>
        /// Saves the rules of a prepared request: save_rules, or the gateway's saveRules function when the request names a module.
        /// </summary>
        public Task<SaveRulesResponse> UpdateScheduleAsync(EditRuleRequest addScheduleRequest)
        {
            // This writes into the caller's request object: a missing gatewayId becomes the
            // selected gateway.
            addScheduleRequest.gatewayId = addScheduleRequest.gatewayId ?? SelectedGatewayId;
            // An explicit action is kept. Otherwise a request that names a module is sent as
            // "gatewayAction", and one without a module as the save_rules action.
            addScheduleRequest.action = addScheduleRequest.action ?? (addScheduleRequest.module != null ? "gatewayAction" : Constants.SaveRulesAction);
            return SendAsync<EditRuleRequest, SaveRulesResponse>(addScheduleRequest);
        }

        public Task<DeleteRuleResponse> DeleteRuleAsync(string ruleId)
        {
            return SendAsync<DeleteRuleRequest, DeleteRuleResponse>(new DeleteRuleRequest
            {
                action = Constants.DeleteRulesAction,
                gatewayId = SelectedGatewayId,
                data = new List<DeleteRuleData> { new DeleteRuleData { id = ruleId } }
            });
        }

        /// <summary>
        /// The broadcast is ignored when nothing is cached, when it has no data, or when it is for
        /// a different gateway. Each incoming rule replaces the cached entry with the same id, or
        /// is added if it is new. It is appended at the end, so an updated rule moves to the end of
        /// the list. RULE_CHANGED goes out once per rule, then RULES_CHANGED once with the whole
        /// list, marked FromBroadcasts.
        /// </summary>
        public void UpdateRules(GetRulesResponse getRulesResponse)
        {
            var rules = GetRules();
            if (rules?.data == null || getRulesResponse?.data == null || getRulesResponse.gatewayId != SelectedGatewayId)
                return;

            foreach (var rule in getRulesResponse.data)
            {
                rules.data.RemoveAll(r => r.id == rule.id);
                rules.data.Add(rule);
                MessagingCenter.Send<object, GetRulesDatum>(this, Constants.Messages.RULE_CHANGED, rule);
            }
            rules.FromBroadcasts = true;
            MessagingCenter.Send<object, GetRulesResponse>(this, Constants.Messages.RULES_CHANGED, rules);
        }

        /// <summary>
        /// The same guards apply as in UpdateRules. Ids that are not in the cache are skipped
        /// without a message. RULES_CHANGED is still sent once the guards pass, even if nothing was
        /// removed.
        /// </summary>
        public void DeleteRuleBroadCast(RuleDeletedBroadcast ruleDeletedBroadcast)
        {
            var rules = GetRules();
            if (rules?.data == null || ruleDeletedBroadcast?.data == null || ruleDeletedBroadcast.gatewayId != SelectedGatewayId)
                return;

            foreach (var deleted in ruleDeletedBroadcast.data)
            {
                var rule = rules.data.FirstOrDefault(r => r.id == deleted.id);
                if (rule == null)
                    continue;
                rules.data.Remove(rule);
                MessagingCenter.Send<object, GetRulesDatum>(this, Constants.Messages.RULE_DELETED, rule);
            }
            rules.FromBroadcasts = true;
            MessagingCenter.Send<object, GetRulesResponse>(this, Constants.Messages.RULES_CHANGED, rules);
        }

        #endregion

        #region Scenes

        /// <summary>
        /// Every call asks the gateway again and replaces the static scenes with the answer. A null
        /// answer leaves scenes null, and GetScene then finds nothing; the returned collection is
        /// then empty.
        /// </summary>
        public async Task<IReadOnlyCollection<SceneDatum>> GetScenesReadOnly()
        {
            var request = new ScenesRequest { action = Constants.ConnectedModulesConstants.gatewayAction, module = ScenesModule, function = "get_scenes", gatewayId = SelectedGatewayId, @params = new List<object>() };
            scenes = await SendAsync<ScenesRequest, SceneResponse>(request);
            return (scenes?.data ?? new List<SceneDatum>()).AsReadOnly();
        }

        /// <summary>
        /// Reads only what the last GetScenesReadOnly stored; it sends no request.
        /// </summary>
        public SceneDatum GetScene(string sceneId) => scenes?.data?.FirstOrDefault(s => s.id == sceneId);

        /// <summary>
        /// Null for an unknown id. A scene without an icon gets "scene_sun", the same default
        /// SaveSceneAsync sends.
        /// </summary>
        public SceneSpecificationModel GetSceneSpecificationModel(string sceneId)
        {
            var scene = GetScene(sceneId);
            return scene == null ? null : new SceneSpecificationModel { Id = scene.id, Name = scene.name, IconId = scene.iconId ?? "scene_sun", Actions = scene.actions };
        }

        /// <summary>
        /// Create and edit build the same request and differ only in the function name. The channel
        /// comes from the selected gateway and is null when none is selected.
        /// </summary>
        Task<SaveSceneResponse> SaveSceneAsync(SceneDatum scene, string function)
        {
            return SendAsync<EditSceneRequest, SaveSceneResponse>(new EditSceneRequest
            {
                action = Constants.ConnectedModulesConstants.gatewayAction,
                module = ScenesModule,
                function = function,
                gatewayId = SelectedGatewayId,
                @params = new List<EditSceneParam> { new EditSceneParam { id = scene.id, name = scene.name, icon_id = scene.iconId ?? "scene_sun", channel = State?.SelectedGateway?.channel, jObjectActions = scene.jObjectActions } }
            });
        }

        public Task<SaveSceneResponse> CreateSceneAsync(SceneDatum scene) => SaveSceneAsync(scene, "create_scene");

        public Task<SaveSceneResponse> UpdateSceneAsync(SceneDatum scene) => SaveSceneAsync(scene, "edit_scene");

        public Task<DeleteSceneResponse> DeleteSceneAsync(string sceneId)
        {
            return SendAsync<DeleteSceneRequest, DeleteSceneResponse>(new DeleteSceneRequest
            {
                action = Constants.ConnectedModulesConstants.gatewayAction,
                module = ScenesModule,
                function = "delete_scene",
                gatewayId = SelectedGatewayId,
                @params = new List<DeleteSceneData> { new DeleteSceneData { id = sceneId } }
            });
        }

        /// <summary>
        /// Only the scene id is sent; the gateway runs the scene it has stored under that id.
        /// </summary>
        public Task<RunSceneResponse> RunSceneAsync(string sceneId)
        {
            return SendAsync<RunSceneRequest, RunSceneResponse>(new RunSceneRequest
            {
                action = Constants.ConnectedModulesConstants.gatewayAction,
                module = ScenesModule,
                function = "run_scene",
                gatewayId = SelectedGatewayId,
                @params = new List<RunSceneData> { new RunSceneData { id = sceneId } }
            });
        }

        /// <summary>
        /// Only the actions are sent, with no id or name, so a scene can be tried before it is
        /// created or saved.
        /// </summary>
        public Task<TestSceneResponse> TestSceneAsync(SceneDatum scene)
        {
            return SendAsync<TestSceneRequest, TestSceneResponse>(new TestSceneRequest
            {
                action = Constants.ConnectedModulesConstants.gatewayAction,
                module = ScenesModule,
                function = "test_scene",
                gatewayId = SelectedGatewayId,
                @params = new List<TestSceneParam> { new TestSceneParam { jObjectActions = scene.jObjectActions } }
            });
        }

        #endregion
    }
}
