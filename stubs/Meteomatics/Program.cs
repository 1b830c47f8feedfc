// Stand-in for the Meteomatics weather API: `dotnet run --project stubs/Meteomatics -- [prefix] [user] [password]`
// serves find_station and the time-series request on the prefix (default http://127.0.0.1:5099/) until stopped.
using Torrinix.Stubs.Meteomatics;

var prefix = args.Length > 0 ? args[0] : "http://127.0.0.1:5099/";
using var standIn = new MeteomaticsStandIn(prefix, args.Length > 1 ? args[1] : "user", args.Length > 2 ? args[2] : "password");
Console.WriteLine($"Meteomatics stand-in on {prefix}");
await Task.Delay(Timeout.Infinite);
