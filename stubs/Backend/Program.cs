// Stands in for the cloud backend (which can't be had here): entry point.
// Start: dotnet run --project stubs/Backend -- --urls http://127.0.0.1:5080
using System.Threading.Tasks;

namespace Backend
{
    public static class Program
    {
        public static async Task Main(string[] args)
        {
            var url = "http://127.0.0.1:5080";
            for (var i = 0; i < args.Length - 1; i++)
                if (args[i] == "--urls") url = args[i + 1];
            using var server = await BackendServer.StartAsync(url, log: true);
            System.Console.WriteLine($"Backend stand-in listening on {server.Url} (user demo/demo)");
            await server.WaitForShutdownAsync();
        }
    }
}
