/*
 * Executes each of the four commands of MessageDialogViewModel in turn. It checks that
 * RequestClose delivers the matching MessageDialogResult each time, in order.
 */
using Shared.Client.ViewModels;
using Shared.Ui.Enums;

namespace Shared.Tests;

// J14: each button of the message dialog raises its own result, once.
public class MessageDialogTests
{
    [Fact]
    public void J14_each_button_raises_its_result_once()
    {
        var dialog = new MessageDialogViewModel();
        var results = new List<MessageDialogResult>();
        // The list records every raise in order, so a missing or duplicate raise changes the
        // sequence.
        dialog.RequestClose += results.Add;

        dialog.YesCommand.Execute(null);
        dialog.NoCommand.Execute(null);
        dialog.OkCommand.Execute(null);
        dialog.CancelCommand.Execute(null);

        Assert.Equal([MessageDialogResult.Yes, MessageDialogResult.No, MessageDialogResult.Ok, MessageDialogResult.Cancel], results);
    }
}
