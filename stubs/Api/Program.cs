// Stands in for the two remote servers the app talks to, the content API (IVelvelinV3Client) and
// the push-registration API (IVelvelinPushClient), written from the clients' calls.
// Start: dotnet run --project stubs/Api -- --urls http://127.0.0.1:5080 --data stubs/Api/data
using Stubs.Api;

var at = Array.IndexOf(args, "--data");
var data = at >= 0 && at + 1 < args.Length ? args[at + 1] : null;
if (data is null || !Directory.Exists(data))
{
    Console.Error.WriteLine(data is null
        ? "usage: Api --data <folder> [--urls http://127.0.0.1:5080]"
        : $"data folder not found: {Path.GetFullPath(data)}");
    return 2;
}

var rest = args.Where((_, i) => i != at && i != at + 1).ToArray();
await ApiServer.Create(data, rest).RunAsync();
return 0;
