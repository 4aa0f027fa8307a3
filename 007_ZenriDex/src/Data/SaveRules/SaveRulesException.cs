/*
 * An exception type with no state of its own: all three constructors forward to BaseException, and
 * only the third lets it be raised without an ErrorResponse, carrying just a message and an inner
 * exception.
 */
using System;
using ZenriDex.Data.Common;

namespace ZenriDex.Data.SaveRules
{
    public class SaveRulesException : BaseException
	{
        public SaveRulesException(string message, Models.Responses.ErrorResponse errRes) : base(message, errRes)
        {
        }

        public SaveRulesException(string message, System.Exception innerException, Models.Responses.ErrorResponse errRes) : base(message, innerException, errRes)
        {
        }

        public SaveRulesException(string message, System.Exception innerException) : base(message, innerException)
		{
		}
	}
}
