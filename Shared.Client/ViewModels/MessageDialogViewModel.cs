/*
 * Holds the bindable state of a message dialog, set by whoever opens it: its title, its message,
 * its icon and which of the Yes, No, Ok and Cancel buttons show. Each button command raises
 * RequestClose with its matching result.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Ui.Enums;
using System;
#pragma warning disable CS1591

namespace Shared.Client.ViewModels;

public partial class MessageDialogViewModel : ObservableObject
{
    /// <summary>
    /// Each of the four commands raises this once per invocation with its own result value; closing
    /// the window is left to the subscriber.
    /// </summary>
    public event Action<MessageDialogResult>? RequestClose;

    /// <summary>
    /// IconColor and IconImage matter only when this flag makes the icon visible.
    /// </summary>
    [ObservableProperty]
    public partial bool IsIconVisible { get; set; }

    [ObservableProperty]
    public partial string IconColor { get; set; }

    [ObservableProperty]
    public partial FontAwesomeIcon IconImage { get; set; }

    [ObservableProperty]
    public partial bool IsYesButtonVisible { get; set; }

    [ObservableProperty]
    public partial bool IsNoButtonVisible { get; set; }

    [ObservableProperty]
    public partial bool IsOkButtonVisible { get; set; }

    [ObservableProperty]
    public partial bool IsCancelButtonVisible { get; set; }

    [ObservableProperty]
    public partial string WindowTitle { get; set; }

    [ObservableProperty]
    public partial string Message { get; set; }

    [RelayCommand]
    private void Yes()
    {
        RequestClose?.Invoke(MessageDialogResult.Yes);
    }

    [RelayCommand]
    private void No()
    {
        RequestClose?.Invoke(MessageDialogResult.No);
    }

    [RelayCommand]
    private void Ok()
    {
        RequestClose?.Invoke(MessageDialogResult.Ok);
    }

    [RelayCommand]
    private void Cancel()
    {
        RequestClose?.Invoke(MessageDialogResult.Cancel);
    }
}
