/*
 * Yields a Package, either parameterless or bound to a parent Delivery with an optional model.
 */
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.Order.Data;

public interface IPackageFactory
{
	Package Create();

	Package Create(Delivery parent, Model.Order.Package? model = null);
}
