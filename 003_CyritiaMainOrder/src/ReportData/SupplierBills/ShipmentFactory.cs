/*
 * Builds Shipment objects, either empty or wrapping an existing model. Each one gets the shared
 * cache and the accounting row helper factory.
 */
using Cyritia.Main.Common;

namespace Cyritia.Main.Order.ReportData.SupplierBills;

public class ShipmentFactory : IShipmentFactory
{
    private readonly Lazy<IAccountingRowHelperFactory> _supplierBillsAccountingRowHelperFactory;
    private readonly ICache _cache;

    public ShipmentFactory(Lazy<IAccountingRowHelperFactory> supplierBillsAccountingRowHelperFactory, ICache cache)
    {
        _supplierBillsAccountingRowHelperFactory = supplierBillsAccountingRowHelperFactory;
        _cache = cache;
    }

    public Shipment Create()
    {
        // The lazy helper factory is resolved on the first Create call, and later calls reuse that
        // same instance.
        return new Shipment(_supplierBillsAccountingRowHelperFactory.Value, _cache);
    }

    public Shipment Create(Model.ReportData.SupplierBills.Shipment model)
    {
        return new Shipment(_supplierBillsAccountingRowHelperFactory.Value, _cache, model);
    }
}
