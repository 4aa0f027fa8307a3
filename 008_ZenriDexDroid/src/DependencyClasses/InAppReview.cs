/*
 * Decides whether the store review prompt may be offered. This build has no Play Store review
 * flow, so it never is.
 */
using ZenriDex.PlatformInterfaces;

namespace ZenriDex.Droid.DependencyClasses
{
    public class InAppReview : IInAppReview
    {
        public bool IsAppReviewEnabled(string feature, int count) => false;
    }
}
