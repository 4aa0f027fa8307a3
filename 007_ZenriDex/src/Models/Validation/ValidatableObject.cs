/*
 * Wraps one value of type T with a list of rules and bindable error state for forms. Callers add
 * rules to Validations, set Value, then call Validate, which runs every rule, rebuilds Errors from
 * the failed rules' messages and sets IsValid. Setting Value alone never revalidates.
 */
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace ZenriDex.Models.Validation
{
    public class ValidatableObject<T> : BindableObject, IValidity
    {
        #region Private Fields

        /// <summary>
        /// Readonly reference, so rules are added to this list through Validations rather than by
        /// replacing it.
        /// </summary>
        private readonly List<IValidationRule<T>> _validations;
        private List<string> _errors;
        private T _value;
        private bool _isValid;

        #endregion Private Fields

        #region Public Properties

        public List<IValidationRule<T>> Validations => _validations;

        public List<string> Errors
        {
            get => _errors;
            set
            {
                _errors = value;
                OnPropertyChanged(nameof(Errors));
            }
        }

        public T Value
        {
            get => _value;
            set
            {
                _value = value;
                OnPropertyChanged(nameof(Value));
            }
        }

        public bool IsValid {
            get => _isValid;
            set
            {
                _isValid = value;
                OnPropertyChanged(nameof(IsValid));
            }
        }

        #endregion Public Properties

        #region Constructors

        public ValidatableObject()
        {
            // Starts valid so no error shows before the first Validate call.
            _isValid = true;
            _errors = new List<string>();
            _validations = new List<IValidationRule<T>>();
        }

        #endregion Constructors

        #region Public Methods

        public bool Validate()
        {
            // The current list is emptied in place first, which also clears it for anyone still
            // holding that same list.
            Errors.Clear();
            // Every rule is checked, in list order. For example, two rules where only the second
            // fails leave one message in Errors and IsValid false.
            var validationMessages = _validations.Where(v => !v.Check(Value))
                                        .Select(v => v.ValidationMessage);
            Errors = validationMessages.ToList();
            IsValid = !Errors.Any();
            return IsValid;
        }

        #endregion Public Methods
    }
}
