/*
 * Creates one Address per model, each given the same injected cache for its customer and hub
 * lookups.
 */
using Cyritia.Main.Common;

namespace Cyritia.Main.Order.ReportData.SupplierBills
{
    public class AddressFactory : IAddressFactory
    {
        private readonly ICache _cache;

        public AddressFactory(ICache cache)
        {
            _cache = cache;
        }

        public Address Create(Model.ReportData.SupplierBills.Address model) => new(_cache, model);

    }
}
