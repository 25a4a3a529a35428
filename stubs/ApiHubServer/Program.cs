// Stand-in for the warehouse server (the real one is not part of this repository).
// Usage: dotnet run --project stubs/ApiHubServer -- --urls http://127.0.0.1:5080
string? Option(string name) => Array.IndexOf(args, name) is var i and >= 0 && i + 1 < args.Length ? args[i + 1] : null;

await using var app = await ApiHubServer.StandInServer.StartAsync(Option("--urls") ?? "http://127.0.0.1:5080");
Console.WriteLine($"Stand-in warehouse server listening on {string.Join(", ", app.Urls)} (hub: /apiHub). Ctrl+C stops it.");
await app.WaitForShutdownAsync();
