/*
 * Wraps delivery package models in Package objects that all share the cache given to this factory.
 */
using Cyritia.Main.Model.ReportData.SupplierBills;

namespace Cyritia.Main.Order.ReportData.SupplierBills {
	
	public class PackageFactory : IPackageFactory {
		
		private readonly Common.ICache _cache;
	
		public PackageFactory(Common.ICache cache) {
			_cache = cache;
		}

		public Package Create(DeliveryPackage model) {
			return new Package(_cache, model);
		}
	}
}
