/*
 * Base for backend messages, holding the action name and a new GUID string request id per
 * instance.
 */
using System;

namespace ZalsaTor.Widget.Backend.Requests
{
    public abstract class BaseRequest
    {
        protected BaseRequest(string action)
        {
            Action = action;
        }

        public string Action { get; }

        public string RequestId { get; } = Guid.NewGuid().ToString();
    }
}
