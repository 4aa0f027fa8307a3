/*
 * Sends a prepared save_rules request (rule ids with their enabled flag) through
 * App.WebsocketManager; a failure is kept in Error and raised through OnError.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using ZenriDex.Data.Common;
using ZenriDex.Helper;
using ZenriDex.Models.Requests;
using ZenriDex.Models.Responses;

[assembly: Dependency(typeof(ZenriDex.Data.SaveRules.SaveRulesService))]
namespace ZenriDex.Data.SaveRules
{
    public class SaveRulesService : BaseService, ISaveRulesService
    {
        public string Error { get; private set; }

        public event EventHandler OnError;

        public async Task<SaveRulesResponse> SaveRules(SaveRulesRequest serviceParams)
        {
            try
            {
                serviceParams.action = serviceParams.action ?? Constants.SaveRulesAction;
                return await App.WebsocketManager.SendAsync<SaveRulesRequest, SaveRulesResponse>(serviceParams);
            }
            catch (Exception e)
            {
                Error = e.Message;
                OnError?.Invoke(this, EventArgs.Empty);
                throw new SaveRulesException(e.Message, e);
            }
        }
    }
}
