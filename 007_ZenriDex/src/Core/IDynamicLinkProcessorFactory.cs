/*
 * Handles an app link that the platform resolved from a dynamic link.
 */
namespace ZenriDex.Core
{
    using System;

    public interface IDynamicLinkProcessorFactory
    {
        void ProcessDynamicLink(Uri uri);
    }
}
