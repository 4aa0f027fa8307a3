/*
 * Declares a feedback response that adds no members to BackendResponse.
 */
using ZenriDex.Data;

namespace ZenriDex.Models.Responses
{
    public class UserFeedbackResponse :BackendResponse
    {
        
    }
}
