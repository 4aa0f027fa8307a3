/*
 * Platform service that decides whether the store review prompt may be offered for a feature
 * (e.g. "devices" or "rules") once the user has the given number of items.
 */
namespace ZenriDex.PlatformInterfaces
{
    public interface IInAppReview
    {
        bool IsAppReviewEnabled(string feature, int count);
    }
}
