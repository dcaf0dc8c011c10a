/*
 * Creates PackageWeightCorrection instances that all share the injected data source and logger.
 * The parameterless Create gives a correction with no delivery, package or model (a fresh empty
 * model). The other overload attaches a delivery and, optionally, a package and a model to load.
 */
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.Data;

/// <summary>
/// Builds PackageWeightCorrection instances wired with the shared data source and logger.
/// </summary>
public class PackageWeightCorrectionFactory : IPackageWeightCorrectionFactory
{
    private readonly IOrderDataStructure _orderDataStructureDataSource;
    private readonly ICyritiaLogger _cyritiaLogger;

    public PackageWeightCorrectionFactory(IOrderDataStructure orderDataStructureDataSource, ICyritiaLogger cyritiaLogger)
    {
        _orderDataStructureDataSource = orderDataStructureDataSource;
        _cyritiaLogger = cyritiaLogger;
    }

    /// <summary>
    /// Without a Delivery and a Package, StoreOriginalValues cannot be used on the result.
    /// </summary>
    public PackageWeightCorrection Create()
    {
        return new PackageWeightCorrection(_orderDataStructureDataSource, _cyritiaLogger);
    }

    public PackageWeightCorrection Create(Delivery parent, Package? package = null, Cyritia.Main.Model.Order.PackageWeightCorrection? model = null)
    {
        return new PackageWeightCorrection(_orderDataStructureDataSource, _cyritiaLogger, parent, package, model);
    }
}
