/*
 * Creates DeliveryPackage objects from model records, handing each one the same shared cache
 * instance.
 */
namespace Cyritia.Main.Order.ReportData.Invoices;

using Cyritia.Main.Common;
using Cyritia.Main.Model.ReportData.Invoices;

public class DeliveryPackageFactory : IDeliveryPackageFactory
{
    private readonly ICache _cache;

    public DeliveryPackageFactory(ICache cache)
    {
        this._cache = cache;
    }

    public DeliveryPackage Create(Model.ReportData.Invoices.DeliveryPackage model)
    {
        return new DeliveryPackage(this._cache, model);
    }
}
