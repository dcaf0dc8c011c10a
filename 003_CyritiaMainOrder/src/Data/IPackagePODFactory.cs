/*
 * Yields a PackagePOD. The optional model parameter's type is Model.Order.PackageProofOfDelivery.
 */
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.Order.Data;

public interface IPackagePODFactory
{
	PackagePOD Create();

	PackagePOD Create(Delivery parent, Model.Order.PackageProofOfDelivery? model = null);
}
