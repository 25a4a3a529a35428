// Stand-in for the warehouse server (the real one is not part of this repository): an ASP.NET Core
// program that speaks SignalR's JSON hub protocol itself on /apiHub (negotiate, WebSockets), serves
// update packages on /api/update/{app} and lets a run ask a connected terminal to print.
using System.IO.Compression;
using System.Text;
using System.Text.Json.Nodes;

namespace ApiHubServer;

public static class StandInServer
{
    /// <summary>
    /// Starts the stand-in on <paramref name="url"/> (e.g. "http://127.0.0.1:5080") with the records of
    /// seed.json beside the program. The caller disposes the app.
    /// </summary>
    public static async Task<WebApplication> StartAsync(string url)
    {
        var builder = WebApplication.CreateBuilder(new WebApplicationOptions { ContentRootPath = AppContext.BaseDirectory });
        builder.WebHost.UseUrls(url);
        builder.Logging.SetMinimumLevel(LogLevel.Warning);
        builder.Services.Configure<HostOptions>(options => options.ShutdownTimeout = TimeSpan.FromSeconds(2));

        var hub = new Hub(RecordStore.Load(Path.Combine(AppContext.BaseDirectory, "seed.json")));
        var app = builder.Build();
        app.UseWebSockets();

        app.MapPost("/apiHub/negotiate", () =>
        {
            var token = Guid.NewGuid().ToString("N");
            return Results.Json(new
            {
                negotiateVersion = 1,
                connectionId = token,
                connectionToken = token,
                availableTransports = new[] { new { transport = "WebSockets", transferFormats = new[] { "Text", "Binary" } } }
            });
        });

        app.Map("/apiHub", async (HttpContext context) =>
        {
            if (!context.WebSockets.IsWebSocketRequest)
            {
                context.Response.StatusCode = StatusCodes.Status400BadRequest;
                return;
            }
            using var socket = await context.WebSockets.AcceptWebSocketAsync();
            await hub.RunAsync(new HubConnection(socket, context.Request.Query["TerminalId"]), app.Lifetime.ApplicationStopping);
        });

        // Asks the connections of a terminal to print, as the server does when another app requests it.
        app.MapPost("/test/print/document", async (string terminalId, Guid documentId, string reportId, string? printer, int? copies, bool? printQR) =>
            await SentAsync(hub, terminalId, "Terminal_PrintDocumentAsync",
                documentId.ToString(), reportId, printer ?? "", copies ?? 1, printQR ?? false));

        app.MapPost("/test/print/pallets", async (string terminalId, Guid documentId, string reportId, string? printer, int? copies, string? identifiers, bool? printQR) =>
            await SentAsync(hub, terminalId, "Terminal_PrintPalletLabelsAsync",
                documentId.ToString(), reportId, printer ?? "", copies ?? 1,
                identifiers is null ? null : new JsonArray([.. identifiers.Split(',').Select(x => (JsonNode?)x)]), printQR ?? false));

        // The newest seeded release of the app as a package file; an app without a release gets an
        // empty answer without a file name.
        app.MapGet("/api/update/{application}", (string application) =>
            hub.LatestRelease(application) is { } version
                ? Results.File(Package(application, version), "application/octet-stream", $"{application}-{version}-full.nupkg")
                : Results.Ok());

        await app.StartAsync();
        return app;
    }

    static async Task<IResult> SentAsync(Hub hub, string terminalId, string target, params JsonNode?[] arguments) =>
        await hub.SendToTerminalAsync(terminalId, target, arguments) is var count and > 0
            ? Results.Ok(count)
            : Results.NotFound($"Terminal {terminalId} is not connected.");

    /// <summary>A package holding only its manifest (id and version).</summary>
    static byte[] Package(string id, string version)
    {
        using var stream = new MemoryStream();
        using (var zip = new ZipArchive(stream, ZipArchiveMode.Create))
        using (var writer = new StreamWriter(zip.CreateEntry($"{id}.nuspec").Open(), Encoding.UTF8))
            writer.Write($"""
                <?xml version="1.0" encoding="utf-8"?>
                <package xmlns="http://schemas.microsoft.com/packaging/2010/07/nuspec.xsd">
                  <metadata><id>{id}</id><version>{version}</version><title>{id}</title><authors>stand-in</authors><description>{id} {version}</description></metadata>
                </package>
                """);
        return stream.ToArray();
    }
}
