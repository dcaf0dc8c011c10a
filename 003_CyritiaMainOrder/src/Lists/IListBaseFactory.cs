/*
 * Declares a generic factory for ListBase<T> under an IOrderDataItem parent. The items argument
 * defaults to null and the four collection-changed flags default to false, so any option left out
 * is off.
 */
using Cyritia.Main.Model.Dispatch;
using System.Collections.Generic;

namespace Cyritia.Main.Order.Lists
{
    public interface IListBaseFactory
    {
        ListBase<T> Create<T>(
            Cyritia.Main.Order.Data.IOrderDataItem parent,
            System.Collections.Generic.IEnumerable<T> items = null,
            bool setPriceDataChangedOnCollectionChanged = false,
            bool setWeightDataChangedOnCollectionChanged = false,
            bool refreshDamagePackageOnCollectionChanged = false,
            bool calculateExternalCreditOnCollectionChanged = false);
    }
}
