/*
 * Email rule for ValidatableObject. The value is cast to string, and a non-string, null or empty
 * value fails before any matching.
 */
using System;
using System.Text.RegularExpressions;

namespace ZenriDex.Models.Validation.Implementation
{
    public class EmailValidator<T> : IValidationRule<T>
    {
        #region Public Properties

        public string ValidationMessage { get; set; }

        #endregion Public Properties

        #region Public Methods

        public bool Check(T value)
        {
            var val = value as string;

            if (string.IsNullOrEmpty(val)) {
                return false;
            }

            try
            {
                // The leading lookahead caps the whole input at 1 to 254 characters, and any
                // exception from matching is reported as a failed check.
                return Regex.IsMatch(val, @"(?=^.{1,254}$)(^[\w-\+\.]+@([\w-]+\.)+[\w-]{2,4}$)", RegexOptions.IgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion Public Methods
    }
}
