/*
 * Something that knows whether its value passed validation (ValidatableObject).
 */
namespace ZenriDex.Models.Validation
{
    public interface IValidity
    {
        bool IsValid { get; set; }
    }
}
