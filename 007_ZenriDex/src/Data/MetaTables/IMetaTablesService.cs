/*
 * Declares the service that fetches server metadata: Dalrofen and GRules tables, rules, user
 * lists, device and attribute reports, and that sends gateway setting changes, all on top of
 * IBaseService. Async methods take request objects and return typed responses, while the
 * synchronous getters return table data without taking a request.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ZenriDex.Models.Responses;
using ZenriDex.Models.Requests;
using ZenriDex.Data.Common;

namespace ZenriDex.Data.MetaTables
{
	public interface IMetaTablesService : IBaseService
	{
		string Error { get; }
		/// <summary>
		/// OnError is a plain EventHandler whose EventArgs carry no message, so handlers can read
		/// the failure text only through Error.
		/// </summary>
		event EventHandler OnError;

		Task GetAttributeReports(string start,string rows, string tag);
		Task<DeviceReportsResponse> GetDeviceReports (DeviceReportsRequest serviceParams);
		/// <summary>
		/// storageKey comes alongside the request here and in GetGRulesTable, so the caller decides
		/// the key under which each table is kept.
		/// </summary>
		Task<GetTableResponse> GetDalrofenMetaTable (GetTableRequest serviceParams,string storageKey);
		Task<GRulesMetaTableResponse> GetGRulesTable(GetTableRequest serviceParams, string storageKey);
		Task<GetRulesResponse> GetRules(GetRulesRequest serviceParams);
		Task<GetUserListResponse> GetUserList(GetUserListRequest serviceParams);
        Task<SendActionCommandResponse> SendActionCommand(SendActionCommandRequest sendActionCmdReq);
        Task GetGatewayInfoResponse(LoginResponse loginresponse);
	    void SetHistoryList(AttributeReportsResponse attributeresponse, string tag);
        Task<ChangeTempUnitResponse> ChangeTempUnit(ChangeTempUnitRequest request);
        Task<ChangeTimeZoneResponse> ChangeTimeZone(ChangeTimeZoneRequest request);
        Task<UpdateGatewayInfoResponse> UpdateGateway(UpdateGatewayRequest request);
        void SetHubGroup(LoginResponse loginResponse);
        void SetUserGroup(GetUserListResponse getUserListResponse);
        Task<DisInviteResponse> DisInviteUser(DisInviteUserRequest request);
        Task GetMetadataTablesIfRequired(LoginResponse loginResponse);
	    GetTableData GetDalrofenMetaTableEntry(string dalrofenId);
	    GetTableResponse GetTableResponse();
	    GRuleData GetGRuleData(string templateId);
	    /// <summary>
	    /// Same signature as GetGRuleData above, both taking a templateId, so the name is all that
	    /// tells them apart.
	    /// </summary>
	    GRuleData GetGRuleDataFromTemplateID(string templateId);
	    GRulesMetaTableResponse GetGRulesData();
	    /// <summary>
	    /// The parameterless overload returns the GRules data without a category filter argument.
	    /// </summary>
	    GRulesMetaTableResponse GetGRulesData(string categoryId);
	    GetTableResponse GetDalrofenMetaTable();
	    bool IsPluginHue(string dalrofenId);
	    IList<GAdvancedRulesDatum> GetAdvancedRulesByCategory(string category);
	    GAdvancedRuleItem GetAdvancedRuleItem(string category, string id);
	}
}
