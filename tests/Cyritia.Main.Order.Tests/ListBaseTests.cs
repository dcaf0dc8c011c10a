using Microsoft.Extensions.DependencyInjection;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Order.Lists;

namespace Cyritia.Main.Order.Tests;

public class ListBaseTests
{
    [Theory]
    [InlineData(true, false)]
    [InlineData(false, true)]
    [InlineData(false, false)]
    public void AddingAnItem_MarksTheDeliveryForRecalculation(bool price, bool weight)
    {
        using var sp = OrderServices.Create();
        var del = sp.GetRequiredService<IDeliveryFactory>().Create(1);
        var list = sp.GetRequiredService<IListBaseFactory>().Create<DeliveryMergedExternalId>(del, null, price, weight);
        _ = list.ActiveItems;
        del.PriceDataChanged = false;
        del.WeightDataChanged = false;

        list.Add(sp.GetRequiredService<IDeliveryMergedExternalIdFactory>().Create(del));

        // A weight change marks the price for recalculation as well.
        Assert.Equal(price || weight, del.PriceDataChanged);
        Assert.Equal(weight, del.WeightDataChanged);
    }
}
