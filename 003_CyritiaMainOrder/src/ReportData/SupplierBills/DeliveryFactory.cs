/*
 * Builds Delivery report objects from a delivery model and header. Each one gets the shared cache
 * and the accounting row helper factory.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Model.ReportData.SupplierBills;

namespace Cyritia.Main.Order.ReportData.SupplierBills;

public class DeliveryFactory : IDeliveryFactory
{
   private readonly Lazy<IAccountingRowHelperFactory> _supplierBillsAccountingRowHelperFactory;

   private readonly ICache _cache;

   public DeliveryFactory(Lazy<IAccountingRowHelperFactory> supplierBillsAccountingRowHelperFactory, ICache cache)
   {
      _supplierBillsAccountingRowHelperFactory = supplierBillsAccountingRowHelperFactory;
      _cache = cache;
   }

   public Delivery Create(Model.ReportData.SupplierBills.Delivery model, Header hdr)
   {
      // Reading Value creates the helper factory on the first Create call only, and later calls
      // reuse that same instance.
      return new Delivery(_supplierBillsAccountingRowHelperFactory.Value,
                          _cache,
                          model,
                          hdr);
   }
}
