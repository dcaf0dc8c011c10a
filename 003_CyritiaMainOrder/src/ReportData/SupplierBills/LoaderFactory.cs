/*
 * Produces a new Loader on each Create call, all sharing one credit note data access and one
 * logger.
 */
using System;
using Cyritia.Main.Server.Interfaces.Reports.Queries;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.ReportData.SupplierBills {
    
    public class LoaderFactory : ILoaderFactory {
        
        private readonly Lazy<IHeaderFactory> _supplierBillsHeaderFactory;
        private readonly ICreditNote _creditNoteDataAccess;
        private readonly ICyritiaLogger _cyritiaLogger;

        public LoaderFactory(Lazy<IHeaderFactory> supplierBillsHeaderFactory, ICreditNote creditNoteDataAccess, ICyritiaLogger cyritiaLogger) {
            _supplierBillsHeaderFactory = supplierBillsHeaderFactory;
            _creditNoteDataAccess = creditNoteDataAccess;            
            _cyritiaLogger = cyritiaLogger;
        }

        public Loader Create() {
            // The header factory is resolved on the first Create, and that same instance is handed
            // to every later loader.
            return new Loader(_supplierBillsHeaderFactory.Value, _creditNoteDataAccess, _cyritiaLogger);
        }
    }
}
