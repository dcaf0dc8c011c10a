/*
 * Yields a FreightBillScan, either parameterless or bound to a parent Delivery with an optional
 * model.
 */
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.Order.Data;

public interface IFreightBillScanFactory
{
	FreightBillScan Create();

	FreightBillScan Create(Delivery parent, Model.Order.FreightBillScan? model = null);
}
