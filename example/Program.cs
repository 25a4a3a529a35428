// Composes the shared client the way an app does, connects to the server given by the arguments,
// signs in through LoginWindowViewModel and lists the terminals of type "fixed".
// Usage: dotnet run --project example -- <host> <port> <username> <password>
using Microsoft.Extensions.DependencyInjection;
using Shared.Client;
using Shared.Client.Interfaces;
using Shared.Client.ViewModels;
using Shared.Common.Enums;
using Shared.DI.Infrastructure;
using Shared.Interfaces;
using Shared.Services;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;

// Needs four arguments in order; fewer throws IndexOutOfRangeException, and a non-numeric port
// makes int.Parse throw FormatException.
var (host, port, username, password) = (args[0], int.Parse(args[1]), args[2], args[3]);

var services = new ServiceCollection();
services.AddSharedClient();
// These are added after AddSharedClient, and Microsoft DI resolves a single service from its last
// registration, so these console versions win over any earlier ones.
services.AddSingleton<IAppHelperService>(new AppHelperService(ApplicationType.Desktop, isInstalled: false));
services.AddSingleton<IMessageDialogService, ConsoleMessageDialogService>();
services.AddSingleton<IUIThreadHelper, ConsoleUIThreadHelper>();
services.AddSingleton<Reporting.Interfaces.IReportManager, Stubs.ReportManager.SpoolReportManager>();
// Must be set before the GetRequiredService calls below.
ServiceLocator.ServiceProvider = services.BuildServiceProvider();

var apiClient = ServiceLocator.GetRequiredService<IApiClient>();
await apiClient.InitAsync(host, port);
await apiClient.ConnectAsync();

var login = new LoginWindowViewModel();
var signedIn = false;
// signedIn follows the first argument of RequestClose; if the event is never raised it stays
// false, so the program exits with 1.
login.RequestClose += (ok, _) => signedIn = ok;
login.Username = username;
await login.BackofficeLoginCommand.ExecuteAsync(password);
if (signedIn)
{
    var terminals = await ServiceLocator.GetRequiredService<ITerminalService>().GetByTerminalTypeCodeAsync("fixed", []);
    foreach (var terminal in terminals)
        Console.WriteLine($"Terminal {terminal.Id} {terminal.Name}");
}
await apiClient.DisconnectAsync();
return signedIn ? 0 : 1;

class ConsoleMessageDialogService : IMessageDialogService
{
    public MessageDialogResult Show(string message, string title, MessageDialogButton button, MessageDialogIcon icon)
    {
        Console.WriteLine($"{title}: {message}");
        // Prints the message and answers Ok, whatever buttons were asked for.
        return MessageDialogResult.Ok;
    }
}

class ConsoleUIThreadHelper : IUIThreadHelper
{
    /// <summary>
    /// Runs the action directly on the calling thread.
    /// </summary>
    public Task RunOnUIThreadAsync(Func<Task> action) => action();
}
