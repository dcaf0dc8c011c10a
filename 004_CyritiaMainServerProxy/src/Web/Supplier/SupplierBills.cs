/*
 * Lists bills and bill reports for a SUP_Id, fetches one bill by SBI_Id and runs an ownership
 * check. Each hands a route under /WebSupplierSupplierBills/ and a parameter object to the
 * injected caller. The shape matches SubcontractorBills, with SUP_Id where that class has SCO_Id.
 */
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Server.Interfaces.Web.Supplier;
using Cyritia.Main.Api.Model.Parameters.Web.Supplier;
using System.Data;

namespace Cyritia.Main.ServerProxy.Web.Supplier
{
    public class SupplierBills : ISupplierBills
    {
        private readonly ICallerBase _callerBase;

        public SupplierBills(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        public System.Data.DataSet GetSupplierBillsForSupplier(int OFF_Id, int SUP_Id)
        {
            return _callerBase.RestCall<System.Data.DataSet>("/WebSupplierSupplierBills/GetSupplierBillsForSupplier/", new SupplierBillsGetSupplierBillsForSupplierParameter() { OFF_Id = OFF_Id, SUP_Id = SUP_Id });
        }

        /// <summary>
        /// Sends OFF_Id and SBI_Id only. CheckOwnership is where SBI_Id goes out together with
        /// SUP_Id.
        /// </summary>
        public System.Data.DataSet GetSupplierBill(int OFF_Id, int SBI_Id)
        {
            return _callerBase.RestCall<System.Data.DataSet>("/WebSupplierSupplierBills/GetSupplierBill/", new SupplierBillsGetSupplierBillParameter() { OFF_Id = OFF_Id, SBI_Id = SBI_Id });
        }

        public System.Data.DataSet GetSupplierBillReports(int OFF_Id, int SUP_Id)
        {
            return _callerBase.RestCall<System.Data.DataSet>("/WebSupplierSupplierBills/GetSupplierBillReports/", new SupplierBillsGetSupplierBillReportsParameter() { OFF_Id = OFF_Id, SUP_Id = SUP_Id });
        }

        /// <summary>
        /// Returns the caller's bool unchanged.
        /// </summary>
        public bool CheckOwnership(int OFF_Id, int SUP_Id, int SBI_Id)
        {
            return _callerBase.RestCall<bool>("/WebSupplierSupplierBills/CheckOwnership/", new SupplierBillsCheckOwnershipParameter() { OFF_Id = OFF_Id, SUP_Id = SUP_Id, SBI_Id = SBI_Id });
        }
    }
}
