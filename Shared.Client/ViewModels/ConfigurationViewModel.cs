/*
 * Drives a connection setup dialog. The user enters a host and port, and TestConnectionAsync
 * initialises the API client, tries to connect, loads the terminals for the running application
 * type, and disconnects. The outcome is recorded in the status text and colour. Confirm is enabled
 * only after a successful test and a terminal selection. It hands the host, port and terminal id
 * to whatever handler is set on RequestClose. The generated properties raise CanExecute changes,
 * so the command buttons update as fields change.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Client.Interfaces;
using Shared.Common.Enums;
using Shared.Data.Entities;
using Shared.Interfaces;

namespace Shared.Client.ViewModels;

public partial class ConfigurationViewModel : ObservableObject
{
    private readonly IApiClient _apiClient;
    private readonly IAppHelperService _appHelperService;
    
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(TestConnectionCommand))]
    [NotifyCanExecuteChangedFor(nameof(ConfirmCommand))]
    private bool isConnectionValid = false;
    
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(TestConnectionCommand))]
    private string host;
    
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(TestConnectionCommand))]
    private int port;
    
    [ObservableProperty]
    private string connectionStatusText;
    
    [ObservableProperty]
    private string connectionStatusColor;
    
    [ObservableProperty]
    private List<Terminal> terminals;
    
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(ConfirmCommand))]
    private Guid? selectedTerminalId;
    
    // Callback que fecha a janela
    public Action<bool, IClientSettings>? RequestClose;

    [RelayCommand]
    private async Task TestConnectionAsync()
    {
        await _apiClient.InitAsync(Host, Port);
        var connected = await _apiClient.TryConnectAsync();
        if (connected)
        {
            try
            {
                // Each application type maps to the terminal type code sent to the hub. Any other
                // value throws before terminals are loaded, and the finally block still
                // disconnects.
                string terminalTypeCode = _appHelperService.ApplicationType switch
                {
                    ApplicationType.Web => "eggHouse",
                    ApplicationType.Desktop => "fixed",
                    ApplicationType.PrintServer => "printServer",
                    _ => throw new ArgumentOutOfRangeException()
                };
            
                // The hub is queried while the test connection is open, and the result replaces
                // the whole Terminals list.
                Terminals = await _apiClient.Hub.Terminal_GetByTerminalTypeCodeAsync(terminalTypeCode);
            
                IsConnectionValid = true;
                ConnectionStatusText = "Ligação válida";
                ConnectionStatusColor = "#0000FF"; // Cor de texto para válido
            }
            finally
            {
                // This runs whether or not the lookup throws, so the test leaves no connection
                // open. If an exception propagates, the status fields are left unchanged.
                await _apiClient.DisconnectAsync();
            }
        }
        else
        {
            // A failed connect clears IsConnectionValid, which disables Confirm until a later test
            // succeeds.
            IsConnectionValid = false;
            ConnectionStatusText = "Ligação inválida";
            ConnectionStatusColor = "#FF0000"; // Cor de texto para inválido
        }
    }

    /// <summary>
    /// CanExecute and the guard below both use Validate, so SelectedTerminalId.Value cannot be null
    /// when the result is built.
    /// </summary>
    [RelayCommand(CanExecute = nameof(Validate))]
    private async Task Confirm()
    {
        if (!Validate())
        {
            return;
        }

        var confirmResult = new ConfigurationResult
        {
            ApiHost = Host,
            ApiPort = Port,
            TerminalId = SelectedTerminalId.Value.ToString(),
        };
    
        // The dialog closes only through this callback. If no handler is set, confirming has no
        // visible effect.
        RequestClose?.Invoke(true, confirmResult);
        
        await Task.CompletedTask;
    }

    // Confirm needs a connection that tested valid and a chosen terminal.
    public bool Validate()
    {
        return IsConnectionValid && SelectedTerminalId is not null;
    }

    public ConfigurationViewModel(IApiClient apiClient, IAppHelperService appHelperService)
    {
        _apiClient = apiClient;
        _appHelperService = appHelperService;
    }
}

/// <summary>
/// Carries the chosen settings through RequestClose as IClientSettings.
/// </summary>
internal class ConfigurationResult : IClientSettings
{
    public string? ApiHost { get; set; }
    public int ApiPort { get; set; }
    public string TerminalId { get; set; }
}
