/*
 * Lists the assemblies loaded into the app ("Name, Version=..., ...") for the licence page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZenriDex.PlatformInterfaces;

namespace ZenriDex.Droid.DependencyClasses
{
    public class AppAssembly : IAppAssembly
    {
        public IList<string> GetAssemblyName()
        {
            return AppDomain.CurrentDomain.GetAssemblies().Select(assembly => assembly.FullName).ToList();
        }
    }
}
