/*
 * Reads supplier bills and bill reports and checks whether a bill belongs to a supplier, each
 * method making one stored procedure call through the injected database access object. Arguments
 * are passed as alternating name and value pairs, and all four public methods carry the same
 * MethodAccess attribute.
 */
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Server.Interfaces.Web.Supplier;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Web.Supplier
{
    public class SupplierBills : ISupplierBills, IDatabaseAccesssProperty
    {
        private readonly IDatabaseAccess _databaseAccess;
        
        public IDatabaseAccess DatabaseAccess
        {
            get { return _databaseAccess; }
        }
        
        public SupplierBills(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        [MethodAccess(Tables.AOB_AccessObject.Shipment)]
        public DataSet GetSupplierBillsForSupplier(int OFF_Id, int SUP_Id)
        {
            // Lists bills for one supplier in an office; GetSupplierBillReports uses the same two
            // keys.
            return _databaseAccess.ExecuteDataSet("k2_inetu_shi_get_supplierbills", "OFF_Id", OFF_Id, "SUP_Id", SUP_Id);
        }

        [MethodAccess(Tables.AOB_AccessObject.Shipment)]
        public DataSet GetSupplierBill(int OFF_Id, int SBI_Id)
        {
            // Keyed only by office and bill id; CheckOwnership is the method that relates a bill
            // to a supplier.
            return _databaseAccess.ExecuteDataSet("k2_inetu_shi_get_supplierbill", "OFF_Id", OFF_Id, "SBI_Id", SBI_Id);
        }

        [MethodAccess(Tables.AOB_AccessObject.Shipment)]
        public DataSet GetSupplierBillReports(int OFF_Id, int SUP_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_inetu_shi_get_supplierbill_reports", "OFF_Id", OFF_Id, "SUP_Id", SUP_Id);
        }

        [MethodAccess(Tables.AOB_AccessObject.Shipment)]
        public bool CheckOwnership(int OFF_Id, int SUP_Id, int SBI_Id)
        {
            // Only a scalar above zero after Util.CheckForNullInteger counts as owned.
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_inetu_sbi_check_ownership", "OFF_Id", OFF_Id, "SUP_Id", SUP_Id, "SBI_Id", SBI_Id)) > 0;
        }
    }
}
