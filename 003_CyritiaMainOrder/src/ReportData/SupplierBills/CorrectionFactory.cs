/*
 * Creates Correction objects that all share the cache passed to the factory.
 */
using Cyritia.Main.Common;

namespace Cyritia.Main.Order.ReportData.SupplierBills;

public class CorrectionFactory(ICache cache) : ICorrectionFactory
{
    private readonly ICache _cache = cache;

    public Correction Create(Model.ReportData.SupplierBills.Correction model)
    {
        return new Correction(_cache, model);
    }
}
