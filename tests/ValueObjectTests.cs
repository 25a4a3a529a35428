using Shared.Data.Entities;
using Shared.Data.Enums;
using Shared.Data.ValueObjects;

namespace Shared.Tests;

public class ValueObjectTests
{
    [Fact]
    public void Carrier_type_follows_stored_code()
    {
        var carrier = new Carrier { CarrierTypeCode = CarrierTypeCode.External };

        Assert.Same(CarrierType.External, carrier.CarrierType);
    }

    [Fact]
    public void Egg_producer_type_from_code_keeps_pack_spec_rule()
    {
        var type = EggProducerType.FromCode(EggProducerTypeCode.External);

        Assert.Same(EggProducerType.External, type);
        Assert.False(type.CanBeUsedInPackSpec);
    }
}
