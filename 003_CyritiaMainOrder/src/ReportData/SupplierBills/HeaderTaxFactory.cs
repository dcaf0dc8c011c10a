/*
 * Creates HeaderTax objects, either from bare ids or around an existing model, passing itself and
 * the shared cache so each tax can later create its own copies.
 */
using Cyritia.Main.Model.ReportData.SupplierBills;

namespace Cyritia.Main.Order.ReportData.SupplierBills {
    public class HeaderTaxFactory : IHeaderTaxFactory {
        
		private readonly Common.ICache _cache;
	
		public HeaderTaxFactory(Common.ICache cache) {
			_cache = cache;
		}

		public HeaderTax Create(int OFF_Id, int SBI_Id, int TAX_Id) {
			return new HeaderTax(this, _cache, OFF_Id, SBI_Id, TAX_Id);
		}
		public HeaderTax Create(Model.ReportData.SupplierBills.HeaderTax model) {
			return new HeaderTax(this, _cache, model);
		}
	}
}
