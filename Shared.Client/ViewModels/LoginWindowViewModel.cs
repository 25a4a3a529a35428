/*
 * Backs a login window with two sign-in modes: backoffice, which takes a username and password,
 * and touch, which sends a password to a PIN-code login. Services come from the service locator at
 * construction. The constructor decides which modes are offered and which view shows first. The
 * switch commands toggle the two visible flags. Each login command validates its input,
 * authenticates, then raises RequestClose with the signed-in user and mode.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Shared.Client.Enums;
using Shared.Client.Interfaces;
using Shared.DI.Infrastructure;
#pragma warning disable CS1591

namespace Shared.Client.ViewModels;

public partial class LoginWindowViewModel : ObservableObject
{
    private readonly IApiClient _apiClient;
    private readonly IAuthService _authService;
    private readonly IMessageDialogService _messageDialogManager;
    private readonly IUIThreadHelper _uiThreadHelper;
    private readonly IUserService _userService;

    /// <summary>
    /// Raised to close the window: true with a result after a successful login, or false with a
    /// null result on Cancel, so handlers must check the flag before reading the result.
    /// </summary>
    public event Action<bool, LoginWindowResult>? RequestClose;

    [ObservableProperty]
    private string username = "";

    /// <summary>
    /// Exactly one of this and IsTouchLoginVisible is true after construction and after either
    /// switch command; backoffice is the default view.
    /// </summary>
    [ObservableProperty]
    private bool isBackofficeLoginVisible = true;

    [ObservableProperty]
    private bool isTouchLoginVisible;

    /// <summary>
    /// The Available flags say which modes may be used; the ButtonVisible flags copy them once at
    /// construction, so a switch button shows only for an offered mode.
    /// </summary>
    [ObservableProperty]
    private bool isBackofficeLoginAvailable = true;

    [ObservableProperty]
    private bool isTouchLoginAvailable = true;

    [ObservableProperty]
    private bool isBackofficeLoginButtonVisible;

    [ObservableProperty]
    private bool isTouchLoginButtonVisible;

    /// <summary>
    /// A null mode list offers both modes; a list limits the window to the modes it contains, and
    /// other enum values in it are ignored.
    /// </summary>
    public LoginWindowViewModel(IList<ApplicationMode>? availableApplicationModes = null, ApplicationMode? initialApplicationMode = ApplicationMode.Backoffice)
    {
        _apiClient = ServiceLocator.GetRequiredService<IApiClient>();
        _authService = ServiceLocator.GetRequiredService<IAuthService>();
        _messageDialogManager = ServiceLocator.GetRequiredService<IMessageDialogService>();
        _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();
        _userService = ServiceLocator.GetRequiredService<IUserService>();

        if (availableApplicationModes != null)
        {
            // Cleared first so only modes found in the list end up available; a duplicate entry
            // just sets the same flag again.
            IsBackofficeLoginAvailable = false;
            IsTouchLoginAvailable = false;
            foreach (var currentAppMode in availableApplicationModes)
            {
                switch (currentAppMode)
                {
                    case ApplicationMode.Backoffice:
                        isBackofficeLoginAvailable = true;
                        break;
                    case ApplicationMode.Touch:
                        isTouchLoginAvailable = true;
                        break;
                }
            }
        }

        // An empty list, or one with neither a backoffice nor a touch entry, leaves no mode to
        // offer.
        if (!IsBackofficeLoginAvailable && !isTouchLoginAvailable)
            throw new Exception("Erro interno - tipos de login");

        // With a single mode offered, the requested initial mode is overridden; e.g. a list
        // holding only Touch with the default Backoffice request yields Touch.
        if (!IsBackofficeLoginAvailable || !isTouchLoginAvailable)
            initialApplicationMode = IsBackofficeLoginAvailable ? ApplicationMode.Backoffice : ApplicationMode.Touch;
        
        // Any other initial value, including null, keeps the backoffice defaults.
        if (initialApplicationMode == ApplicationMode.Touch)
        {
            IsBackofficeLoginVisible = false;
            IsTouchLoginVisible = true;
        }

        IsBackofficeLoginButtonVisible = IsBackofficeLoginAvailable;
        IsTouchLoginButtonVisible = IsTouchLoginAvailable;
    }

    [RelayCommand]
    private void GoTouch()
    {
        IsBackofficeLoginVisible = false;
        IsTouchLoginVisible = true;
    }

    [RelayCommand]
    private void GoBackoffice()
    {
        IsBackofficeLoginVisible = true;
        IsTouchLoginVisible = false;
    }

    [RelayCommand]
    private async Task BackofficeLogin(string? password)
    {
        // Username is checked before the password, so at most one validation dialog is shown per
        // attempt.
        if (string.IsNullOrWhiteSpace(Username))
        {
            _messageDialogManager.Show("Nome de utilizador inválido ou vazio",
                "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Error);
            return;
        }

        if (string.IsNullOrWhiteSpace(password))
        {
            _messageDialogManager.Show("Senha inválida ou vazia",
                "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Error);
            return;
        }

        var result = await _authService.Login(Username, password);
        // A null result means authentication failed; the window stays open for another try.
        if (result == null)
        {
            _messageDialogManager.Show("Autenticação falhou",
                "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Error);
            return;
        }
        
        RequestClose?.Invoke(true, new LoginWindowResult()
        {
            UserId = result.Value.user.Id!.Value,
            ApplicationMode = ApplicationMode.Backoffice,
        });
    }

    [RelayCommand]
    private async Task TouchLogin(string? password)
    {
        // Touch login reads only the password, which is sent as the PIN code; Username is not
        // used.
        if (string.IsNullOrWhiteSpace(password))
        {
            _messageDialogManager.Show("Senha inválida ou vazia",
                "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Error);
            return;
        }

        var result = await _authService.LoginWithPinCode(password);
        if (result == null)
        {
            _messageDialogManager.Show("Autenticação falhou",
                "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Error);
            return;
        }
        
        RequestClose?.Invoke(true, new LoginWindowResult()
        {
            UserId = result.Value.user.Id!.Value,
            ApplicationMode = ApplicationMode.Touch,
        });
    }

    [RelayCommand]
    private void Cancel()
    {
        RequestClose?.Invoke(false, null!);
    }
}

public class LoginWindowResult
{
    public required Guid UserId { get; init; }

    public required ApplicationMode ApplicationMode { get; init; }
}
