/*
 * Holds the tax totals of one tax rate on a supplier bill header, in standard and customer
 * amounts, stored in a wrapped model. Tax code, name, description and rate are not stored but
 * looked up in the cache by OFF_Id and TAX_Id on each read. Copies go through the factory that
 * created the instance, and the including-tax totals are plain stored values that only
 * CalculateTotalIncTax recomputes.
 */
using Cyritia.Main.Model.ReportData.SupplierBills;

namespace Cyritia.Main.Order.ReportData.SupplierBills {
    
    public class HeaderTax {
        
        protected readonly IHeaderTaxFactory _supplierBillsHeaderTaxFactory;
        protected readonly Common.ICache _cache;
        protected readonly Model.ReportData.SupplierBills.HeaderTax _model;

        public Header Header;
        
        public int OFF_Id { get => _model.OFF_Id; set => _model.OFF_Id = value; }
        public int SBI_Id { get => _model.SBI_Id; set => _model.SBI_Id = value; }
        public int TAX_Id { get => _model.TAX_Id; set => _model.TAX_Id = value; }
        public decimal TotalStandard { get => _model.TotalStandard; set => _model.TotalStandard = value; }
        public decimal TotalTaxStandard { get => _model.TotalTaxStandard; set => _model.TotalTaxStandard = value; }
        public decimal TotalIncTaxStandard { get => _model.TotalIncTaxStandard; set => _model.TotalIncTaxStandard = value; }
        public decimal TotalCustomer { get => _model.TotalCustomer; set => _model.TotalCustomer = value; }
        public decimal TotalTaxCustomer { get => _model.TotalTaxCustomer; set => _model.TotalTaxCustomer = value; }
        public decimal TotalIncTaxCustomer { get => _model.TotalIncTaxCustomer; set => _model.TotalIncTaxCustomer = value; }

        /// <summary>
        /// With no Header attached, both currency ids read as 0 instead of throwing.
        /// </summary>
        public int SBI_CUR_Id => Header?.SBI_CUR_Id ?? 0;
        public int OFF_CUR_Id => Header?.OFF_CUR_Id ?? 0;
        /// <summary>
        /// Each of these four properties performs its own cache lookup, so reading all of them
        /// costs four lookups.
        /// </summary>
        public string TAX_Code => _cache.TaxRates.GetSingle(OFF_Id, TAX_Id).TAX_Code;
        public string TAX_Name => _cache.TaxRates.GetSingle(OFF_Id, TAX_Id).TAX_Name;
        public string TAX_Descr => _cache.TaxRates.GetSingle(OFF_Id, TAX_Id).TAX_Descr;
        public decimal TAX_TaxRate => _cache.TaxRates.GetSingle(OFF_Id, TAX_Id).TAX_TaxRate;

        /// <summary>
        /// The unsuffixed totals always report the customer amounts.
        /// </summary>
        public decimal Total => TotalCustomer;
        public decimal TotalTax => TotalTaxCustomer;
        public decimal TotalIncTax => TotalIncTaxCustomer;

		public HeaderTax(IHeaderTaxFactory supplierBillsHeaderTaxFactory, Common.ICache cache, int OFF_Id, int SBI_Id, int TAX_Id) {
            _supplierBillsHeaderTaxFactory = supplierBillsHeaderTaxFactory;
            _cache = cache;
            // The model is created from OFF_Id and TAX_Id only; SBI_Id is then written through the
            // property into that new model.
            _model = new Model.ReportData.SupplierBills.HeaderTax(OFF_Id, TAX_Id);

			this.SBI_Id = SBI_Id;
			
		}

		public HeaderTax(IHeaderTaxFactory supplierBillsHeaderTaxFactory, Common.ICache cache, Model.ReportData.SupplierBills.HeaderTax model) {
			_supplierBillsHeaderTaxFactory = supplierBillsHeaderTaxFactory;
			_cache = cache;
            _model = model;
        }

        public HeaderTax Copy() {
            // The copy is created by the factory, then the Header reference is shared rather than
            // cloned and all six totals are carried over unchanged.
            var copy = _supplierBillsHeaderTaxFactory.Create(this.OFF_Id, this.SBI_Id, this.TAX_Id);
            
            copy.Header = this.Header;
            copy.TotalStandard = this.TotalStandard;
            copy.TotalTaxStandard = this.TotalTaxStandard;
            copy.TotalIncTaxStandard = this.TotalIncTaxStandard;
            copy.TotalCustomer = this.TotalCustomer;
            copy.TotalTaxCustomer = this.TotalTaxCustomer;
            copy.TotalIncTaxCustomer = this.TotalIncTaxCustomer;

            return copy;
        }

        public void CalculateTotalIncTax() {
            // Example: TotalStandard 100 and TotalTaxStandard 25 give TotalIncTaxStandard 125; the
            // customer total is summed the same way, independently.
            TotalIncTaxStandard = TotalStandard + TotalTaxStandard;
            TotalIncTaxCustomer = TotalCustomer + TotalTaxCustomer;
        }
	}
}
