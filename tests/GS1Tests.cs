/*
 * Runs raw scan text through the GS1 path of BarcodeProcessor with the WinGs1Enconder encoder. It
 * checks the parsed Gs1Data, or null for text that is not GS1. Scan builds a new processor on each
 * call and initializes its encoder before parsing.
 */
using System.Reflection;

using Shared.Client.Lib;
using Shared.Client.Services;
using Shared.Interfaces;

namespace Shared.Tests;

// J15, the GS1 half: BarcodeProcessor.TryProcessGS1Async through WinGs1Enconder and the engine
// stand-in. The services are proxies that fail on any call: the GS1 path must not touch them.
public class GS1Tests
{
    public class NoCalls : DispatchProxy
    {
        /// <summary>
        /// An interface method reached through this proxy throws with the method's name, so a
        /// failing test shows which service call the GS1 path made.
        /// </summary>
        protected override object? Invoke(MethodInfo? targetMethod, object?[]? args) =>
            throw new InvalidOperationException($"{targetMethod?.Name} called");
    }

    private static async Task<Gs1Data?> Scan(string text)
    {
        var processor = new BarcodeProcessor(new WinGs1Enconder(),
            DispatchProxy.Create<IProductService, NoCalls>(),
            DispatchProxy.Create<IHandlingUnitService, NoCalls>());
        await processor.InitializeGs1EncoderAsync();
        return await processor.TryProcessGS1Async(text);
    }

    [Fact]
    public async Task J15_group_separator_ends_the_lot_and_day_00_is_the_months_last_day()
    {
        var data = await Scan("010950110153000310LOT42\u001D1726020021SN7");

        Assert.Equal("LOT42", data!.BatchOrLot);
        Assert.Equal(new DateTime(2026, 2, 28), data.ExpirationDate);
        Assert.Equal("SN7", data.SerialNumber);
    }

    [Fact]
    public async Task J15_bracketed_text_is_read_by_the_fallback_form()
    {
        var data = await Scan("(01)09501101530003(37)24");

        Assert.Equal("09501101530003", data!.Gtin);
        Assert.Equal(24, data.TradeItemCount);
    }

    [Fact]
    public async Task J15_plain_text_is_not_gs1()
    {
        Assert.Null(await Scan("EGGS-L-30"));
    }
}
