/*
 * Yields a PackageWeightCorrection. The parented form takes an optional Package and an optional
 * model, and both default to null.
 */
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.Order.Data;

public interface IPackageWeightCorrectionFactory
{
	PackageWeightCorrection Create();

	PackageWeightCorrection Create(Delivery parent, Package? package = null, Model.Order.PackageWeightCorrection? model = null);
}
