/*
 * Builds the report-level DeliveryShipment wrapper from a model row, handing each one the shared
 * cache and the accounting helper factory.
 */
namespace Cyritia.Main.Order.ReportData.Invoices;

public class DeliveryShipmentFactory : IDeliveryShipmentFactory
{
    private readonly Lazy<IAccountingRowHelperFactory> _invoicesAccountingRowHelperFactory;
    private readonly Common.ICache _cache;

    public DeliveryShipmentFactory(Lazy<IAccountingRowHelperFactory> invoicesAccountingRowHelperFactory, Common.ICache cache)
    {
        _invoicesAccountingRowHelperFactory = invoicesAccountingRowHelperFactory;
        _cache = cache;
    }

    public DeliveryShipment Create(Model.ReportData.Invoices.DeliveryShipment model)
    {
        // The Lazy resolves the helper factory on the first Create call; every later call reuses
        // that same instance.
        return new DeliveryShipment(_invoicesAccountingRowHelperFactory.Value, _cache, model);
    }
}
