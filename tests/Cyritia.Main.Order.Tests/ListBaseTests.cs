/*
 * Tests the list that IListBaseFactory creates for a delivery's child items. One test checks which
 * change flags an Add raises on the delivery, and the others check how ActiveItems follows an item
 * that is replaced and deleted, or set inactive. Each test reads ActiveItems once before changing
 * the list, so the active view already exists when the change comes.
 */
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
        // The last two arguments say whether adding to this list marks the delivery's price data
        // or weight data as changed.
        var list = sp.GetRequiredService<IListBaseFactory>().Create<DeliveryMergedExternalId>(del, null, price, weight);
        _ = list.ActiveItems;
        // Both flags are cleared after setup, so only the Add below can set them.
        del.PriceDataChanged = false;
        del.WeightDataChanged = false;

        list.Add(sp.GetRequiredService<IDeliveryMergedExternalIdFactory>().Create(del));

        // A weight change marks the price for recalculation as well.
        Assert.Equal(price || weight, del.PriceDataChanged);
        Assert.Equal(weight, del.WeightDataChanged);
    }

    [Fact]
    public void AnItemSetByItsIds_IsDroppedFromTheActiveViewWhenDeleted()
    {
        using var sp = OrderServices.Create();
        var del = sp.GetRequiredService<IDeliveryFactory>().Create(1);
        var items = sp.GetRequiredService<IDeliveryMergedExternalIdFactory>();
        var list = sp.GetRequiredService<IListBaseFactory>().Create<DeliveryMergedExternalId>(del);
        var stored = items.Create(del);
        // Id 5 together with the delivery's OFF_Id is the key that the two-id indexer below looks
        // up.
        stored.DEI_Id = 5;
        list.Add(stored);
        _ = list.ActiveItems;

        // A newer copy of the stored item replaces it through the two-id indexer.
        var newer = items.Create(del);
        newer.DEI_Id = 5;
        list[del.OFF_Id, 5] = newer;
        // Delete is set only after the replacement, yet the item still leaves the active view, so
        // the list reacts to the flag changing on an item it already holds.
        newer.Delete = true;

        // The older copy is replaced, not kept beside the newer one.
        Assert.Same(newer, Assert.Single(list));
        Assert.Empty(list.ActiveItems);
    }

    [Fact]
    public void ASavedItemSetInactive_LeavesTheActiveViewWithoutBeingDeleted()
    {
        using var sp = OrderServices.Create();
        var del = sp.GetRequiredService<IDeliveryFactory>().Create(1);
        var units = sp.GetRequiredService<IResourceCreditingUnitFactory>();
        var list = sp.GetRequiredService<IListBaseFactory>().Create<ResourceCreditingUnit>(del);
        var saved = units.Create(del);
        (saved.RCU_Id, saved.RCU_Active) = (7, true);
        list.Add(saved);
        _ = list.ActiveItems;

        saved.RCU_Active = false;
        // The next change to the list brings the active view in step.
        var added = units.Create(del);
        added.RCU_Active = true;
        list.Add(added);

        // Becoming inactive does not mark the item for deletion. It stays in the list in its place
        // and is missing only from ActiveItems.
        Assert.False(saved.Delete);
        Assert.Equal([saved, added], list);
        Assert.Same(added, Assert.Single(list.ActiveItems));
    }
}
