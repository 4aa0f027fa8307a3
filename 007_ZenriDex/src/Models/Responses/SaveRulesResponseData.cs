/*
 * Holds a single rStatus string for the result of saving rules.
 */
namespace ZenriDex.Models.Responses
{
   public class SaveRulesResponseData
    {
        public string rStatus { get; set; }        
    }
}
