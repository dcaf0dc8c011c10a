/*
 * Lists bills and bill reports for a SCO_Id, fetches one bill by SBI_Id and runs an ownership
 * check. Each does so by passing a parameter object to the injected caller under
 * /WebSubcontractorSubcontractorBills/. Results are a DataSet, or a bool for the check, returned
 * as the caller gives them.
 */
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Server.Interfaces.Web.Subcontractor;
using Cyritia.Main.Api.Model.Parameters.Web.Subcontractor;
using System.Data;

namespace Cyritia.Main.ServerProxy.Web.Subcontractor
{
    public class SubcontractorBills : ISubcontractorBills
    {
        private readonly ICallerBase _callerBase;

        public SubcontractorBills(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        public System.Data.DataSet GetSubcontractorBillsForSubcontractor(int OFF_Id, int SCO_Id)
        {
            return _callerBase.RestCall<System.Data.DataSet>("/WebSubcontractorSubcontractorBills/GetSubcontractorBillsForSubcontractor/", new SubcontractorBillsGetSubcontractorBillsForSubcontractorParameter() { OFF_Id = OFF_Id, SCO_Id = SCO_Id });
        }

        public System.Data.DataSet GetSubcontractorBillReports(int OFF_Id, int SCO_Id)
        {
            return _callerBase.RestCall<System.Data.DataSet>("/WebSubcontractorSubcontractorBills/GetSubcontractorBillReports/", new SubcontractorBillsGetSubcontractorBillReportsParameter() { OFF_Id = OFF_Id, SCO_Id = SCO_Id });
        }

        /// <summary>
        /// Sends SBI_Id and OFF_Id only. CheckOwnership is the method in this class that sends
        /// SBI_Id together with a SCO_Id.
        /// </summary>
        public System.Data.DataSet GetSubcontractorBill(int OFF_Id, int SBI_Id)
        {
            return _callerBase.RestCall<System.Data.DataSet>("/WebSubcontractorSubcontractorBills/GetSubcontractorBill/", new SubcontractorBillsGetSubcontractorBillParameter() { OFF_Id = OFF_Id, SBI_Id = SBI_Id });
        }

        /// <summary>
        /// Packs all three ids into one parameter object and returns the caller's bool unchanged.
        /// </summary>
        public bool CheckOwnership(int OFF_Id, int SCO_Id, int SBI_Id)
        {
            return _callerBase.RestCall<bool>("/WebSubcontractorSubcontractorBills/CheckOwnership/", new SubcontractorBillsCheckOwnershipParameter() { OFF_Id = OFF_Id, SCO_Id = SCO_Id, SBI_Id = SBI_Id });
        }
    }
}
