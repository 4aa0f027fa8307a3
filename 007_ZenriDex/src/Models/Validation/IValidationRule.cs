/*
 * One rule of a ValidatableObject: checks a value and carries the message shown when it fails.
 */
namespace ZenriDex.Models.Validation
{
    public interface IValidationRule<T>
    {
        string ValidationMessage { get; set; }

        bool Check(T value);
    }
}
