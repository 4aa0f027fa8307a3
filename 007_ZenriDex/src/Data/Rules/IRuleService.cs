/*
 * Declares rule and scene management: reading rules synchronously, asynchronously, per gateway or
 * per device, saving, toggling and deleting rules, applying deletion broadcasts, and creating,
 * updating, running and testing scenes.
 */
using ZenriDex.Models.Responses;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ZenriDex.Data.Rules
{
    public interface IRuleService
	{
        GetRulesResponse GetRules();
		Task<GetRulesResponse> GetRulesAsync();
	    GetRulesDatum GetRule(string ruleId);
        Task<GetRulesResponse> GetRulesAsync(string gatewayId);
        Task<SaveRulesResponse> UpdateRuleStatus(string ruleId, bool enabledStatus);
        void UpdateRules(GetRulesResponse getRulesResponse);
        Task<SaveRulesResponse> UpdateRuleAsync(GetRulesDatum request);
        Task<DeleteRuleResponse> DeleteRuleAsync(string ruleId);
        void DeleteRuleBroadCast(RuleDeletedBroadcast ruleDeletedBroadcast);
        Task<List<GetRulesDatum>> GetRulesForDevice(string deviceId);
        Task<SaveRulesResponse> UpdateScheduleAsync(Models.Requests.EditRuleRequest addScheduleRequest);
        /// <summary>
        /// Read-only collections let callers enumerate rules without a list they can modify; the
        /// deviceId overload narrows the set to one device.
        /// </summary>
        Task<IReadOnlyCollection<GetRulesDatum>> GetRulesReadOnly();
        Task<IReadOnlyCollection<GetRulesDatum>> GetRulesReadOnly(string deviceId);
        Task<IReadOnlyCollection<SceneDatum>> GetScenesReadOnly();
        SceneDatum GetScene(string sceneId);
        Models.SceneSpecificationModel GetSceneSpecificationModel(string sceneId);
        Task<SaveSceneResponse> CreateSceneAsync(SceneDatum scene);
        Task<SaveSceneResponse> UpdateSceneAsync(SceneDatum scene);
        Task<DeleteSceneResponse> DeleteSceneAsync(string sceneId);
        Task<RunSceneResponse> RunSceneAsync(string sceneId);
        /// <summary>
        /// Takes a whole SceneDatum, like Create and Update, while Delete and Run take only the
        /// sceneId.
        /// </summary>
        Task<TestSceneResponse> TestSceneAsync(SceneDatum scene);
    }
}
