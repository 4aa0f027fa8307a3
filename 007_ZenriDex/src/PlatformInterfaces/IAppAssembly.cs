using System.Collections.Generic;

namespace ZenriDex.PlatformInterfaces
{
    /// <summary>
    /// Interface for getting all the assemblies
    /// </summary>
    public interface IAppAssembly
    {
        IList<string> GetAssemblyName();
    }
}
