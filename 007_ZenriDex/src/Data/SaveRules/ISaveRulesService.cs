/*
 * Declares a single rule-saving call on IBaseService, with an Error text and an OnError event for
 * failures.
 */
using System;
using System.Threading.Tasks;
using ZenriDex.Models.Responses;
using ZenriDex.Models.Requests;
using ZenriDex.Data.Common;

namespace ZenriDex.Data.SaveRules
{
	public interface ISaveRulesService : IBaseService
	{
		string Error { get; }
		event EventHandler OnError;


		Task<SaveRulesResponse> SaveRules (SaveRulesRequest serviceParams);
	}
}
