/*
 * Declares how a PriceItemList is created for a Delivery. Its collection-changed flag defaults to
 * false.
 */
using Cyritia.Main.Order.Data;

namespace Cyritia.Main.Order.Lists
{
    public interface IPriceItemListFactory
    {
        PriceItemList Create(Delivery del, bool setPriceDataChangedOnCollectionChanged = false);
    }
}
