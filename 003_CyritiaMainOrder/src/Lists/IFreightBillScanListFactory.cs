/*
 * Declares how a FreightBillScanList is created for its parent Delivery.
 */
using Cyritia.Main.Order.Data;

namespace Cyritia.Main.Order.Lists
{
    public interface IFreightBillScanListFactory
    {
        FreightBillScanList Create(Delivery parent);
    }
}
