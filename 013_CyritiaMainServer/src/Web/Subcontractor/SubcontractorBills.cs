/*
 * Reads subcontractor bills and bill reports and checks whether a bill belongs to a subcontractor,
 * each method making a single stored procedure call through the injected database access object.
 * Parameters are passed as alternating name and value pairs after the procedure name. All four
 * public methods carry the same MethodAccess attribute.
 */
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Server.Interfaces.Settings.Access;
using Cyritia.Main.Server.Interfaces.Web.Subcontractor;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Web.Subcontractor
{
    public class SubcontractorBills : ISubcontractorBills, IDatabaseAccesssProperty
    {
        private readonly IDatabaseAccess _databaseAccess;

        public IDatabaseAccess DatabaseAccess
        {
            get { return _databaseAccess; }
        }
        
        public SubcontractorBills(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        [MethodAccess(Tables.AOB_AccessObject.Shipment)]
        public DataSet GetSubcontractorBillsForSubcontractor(int OFF_Id, int SCO_Id)
        {
            // Bills and reports for one subcontractor are both keyed by office and subcontractor
            // id and are returned as DataSets.
            return _databaseAccess.ExecuteDataSet("k2_inets_shi_get_subcontractor_bills", "OFF_Id", OFF_Id, "SCO_Id", SCO_Id);
        }

        [MethodAccess(Tables.AOB_AccessObject.Shipment)]
        public DataSet GetSubcontractorBillReports(int OFF_Id, int SCO_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_inets_shi_get_subcontractor_bill_reports", "OFF_Id", OFF_Id, "SCO_Id", SCO_Id);
        }

        [MethodAccess(Tables.AOB_AccessObject.Shipment)]
        public DataSet GetSubcontractorBill(int OFF_Id, int SBI_Id)
        {
            // This read is keyed only by office and bill id. CheckOwnership is the method here
            // that takes both the subcontractor and the bill id.
            return _databaseAccess.ExecuteDataSet("k2_inets_shi_get_subcontractor_bill",
                "OFF_Id", OFF_Id,
                "SBI_Id", SBI_Id);
        }

        [MethodAccess(Tables.AOB_AccessObject.Shipment)]
        public bool CheckOwnership(int OFF_Id, int SCO_Id, int SBI_Id)
        {
            // Only a scalar above zero after Util.CheckForNullInteger counts as owned, so 0 means
            // the bill is not tied to that subcontractor.
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_inets_sbi_check_ownership", "OFF_Id", OFF_Id, "SCO_Id", SCO_Id, "SBI_Id", SBI_Id)) > 0;
        }
    }
}
