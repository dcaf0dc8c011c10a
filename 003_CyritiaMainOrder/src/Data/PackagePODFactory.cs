/*
 * Creates PackagePOD instances, passing in itself, its data source and its logger. The
 * parameterless Create reaches the PackagePOD constructor that always throws, so only the overload
 * taking a parent Delivery yields a usable object.
 */
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.Data;

public class PackagePODFactory : IPackagePODFactory
{
    private readonly IOrderDataStructure _orderDataStructureDataSource;
    private readonly ICyritiaLogger _cyritiaLogger;

    public PackagePODFactory(IOrderDataStructure orderDataStructureDataSource, ICyritiaLogger cyritiaLogger)
    {
        _orderDataStructureDataSource = orderDataStructureDataSource;
        _cyritiaLogger = cyritiaLogger;
    }

    public PackagePOD Create()
    {
        return new PackagePOD(this, _orderDataStructureDataSource, _cyritiaLogger);
    }

    public PackagePOD Create(Delivery parent, Model.Order.PackageProofOfDelivery model = null)
    {
        return new PackagePOD(this, _orderDataStructureDataSource, _cyritiaLogger, parent, model);
    }
}
