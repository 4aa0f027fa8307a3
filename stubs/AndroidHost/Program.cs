// Stands in for the Android OS starting an app: `AndroidHost Brivalia|Obrobex|ZenriDex` starts that brand
// and prints the page it shows.
using System;

namespace AndroidHost
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 1 || !Launcher.Brands.ContainsKey(args[0]))
            {
                Console.Error.WriteLine("usage: AndroidHost " + string.Join("|", Launcher.Brands.Keys));
                return 2;
            }
            try
            {
                var page = Launcher.Start(args[0], Console.WriteLine, TimeSpan.FromSeconds(30));
                if (page == null)
                    return 1;
                Console.Write(Launcher.Describe(page));
                return 0;
            }
            catch (Exception e)
            {
                Console.WriteLine("[Failed] " + e);
                return 1;
            }
        }
    }
}
