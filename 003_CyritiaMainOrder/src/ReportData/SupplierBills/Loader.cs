/*
 * Fetches credit note data for an office and bill id, turns it into a Header through the header
 * factory and calls Associate on it. Any failure is logged and reported as false, and the caller
 * reads the result from Header afterwards.
 */
using System;
using Cyritia.Main.Model.ReportData.SupplierBills;
using Cyritia.Main.Server.Interfaces.Reports;
using Cyritia.Main.Server.Interfaces.Reports.Queries;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.ReportData.SupplierBills {

    public class Loader {

        protected readonly IHeaderFactory _supplierBillsHeaderFactory;
        protected readonly ICyritiaLogger _cyritiaLogger;
        protected readonly ICreditNote _creditNoteDataAccess;

        private Header _header;
        public Header Header => _header;

		/// <summary>
		/// Returns false on any exception; includeAccounting is forwarded to the data access call
		/// unchanged.
		/// </summary>
		public bool Load(int OFF_Id, int SBI_Id, bool includeAccounting = true) {
            
            try {

                var model = _creditNoteDataAccess.GetCreditNoteData(OFF_Id, SBI_Id, includeAccounting);
                return Load(model);
            }
            catch (Exception error) {

                _cyritiaLogger.LogError(error);
                return false;
            }
        }
		private bool Load(Model.ReportData.SupplierBills.Header model) {

            try
            {
                _header = _supplierBillsHeaderFactory.Create(model);
                // _header is assigned before Associate runs, so if Associate throws, Header
                // already refers to the new header while false is returned.
                _header.Associate();
            }
            catch (Exception error)
            {
                _cyritiaLogger.LogError(error);
                return false;
            }

            return true;
        }

		public Loader(IHeaderFactory supplierBillsHeaderFactory, ICreditNote creditNoteDataAccess, ICyritiaLogger cyritiaLogger) {
			_supplierBillsHeaderFactory = supplierBillsHeaderFactory;
            _creditNoteDataAccess = creditNoteDataAccess;
			_cyritiaLogger = cyritiaLogger;
		}
	}
}
