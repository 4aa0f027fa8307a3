/*
 * Reports whether the user has an invalid document number, and asks the user to update an
 * extension number.
 */
namespace ZenriDex.Core
{
    public interface IDniCheckService
    {
        void AskUserToUpdateExtensionNumber();

        bool DoesUserHasInvalidDocumentNumber();
    }
}
