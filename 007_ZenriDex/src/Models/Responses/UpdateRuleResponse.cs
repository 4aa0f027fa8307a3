/*
 * Holds a rule-update reply that adds no properties beyond WebSocketResponse.
 */
using ZenriDex.Data;

namespace ZenriDex.Models.Responses
{
  public  class UpdateRuleResponse: WebSocketResponse
    {

    }
}
