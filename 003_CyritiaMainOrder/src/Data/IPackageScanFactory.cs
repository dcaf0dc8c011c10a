/*
 * Yields a PackageScan. The parented form takes an optional Package and an optional model, and
 * both default to null.
 */
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.Order.Data;

public interface IPackageScanFactory
{
	PackageScan Create();

	PackageScan Create(Delivery parent, Package? package = null, Model.Order.PackageScan? model = null);
}
