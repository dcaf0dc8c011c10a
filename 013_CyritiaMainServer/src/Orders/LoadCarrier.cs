using Cyritia.Main.Model;
using Cyritia.Main.Model.Orders;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Orders {
    /// <summary>
    /// Load carrier lookups. Each method returns null when the procedure yields no rows.
    /// </summary>
    public class LoadCarrier (IDatabaseAccess databaseAccess) : ILoadCarrier, IDatabaseAccesssProperty {
        private readonly IDatabaseAccess _databaseAccess = databaseAccess;

        public IDatabaseAccess DatabaseAccess {
            get { return _databaseAccess; }
        }

        /// <summary>
        /// Returns the active load carrier for a reference Id.
        /// </summary>
        /// <param name="OFF_Id">OFF_Id Branch Id</param>
        /// <param name="LCA_ReferenceId">Reference Id</param>
        /// <param name="FromDate">From date</param>
        /// <returns>The Load Carrier</returns>
        [MethodAccess(AOB_AccessObject.Order, ACL_AccessLevel.Reading)]
        [MethodAccess(AOB_AccessObject.prm_asgclient, ACL_AccessLevel.Reading)]
        public Cyritia.Main.Model.Orders.LoadCarrier GetActiveLoadCarrier(int OFF_Id, string LCA_ReferenceId, DateTime FromDate) {
            // Only the first row is mapped. If several carriers are active for the reference id,
            // the procedure's row order decides which one is returned.
            var dsLoadCarrier = _databaseAccess.ExecuteDataSet(
                "k2_lca_get_active_loadcarrier",
                "OFF_Id", OFF_Id,
                "LCA_ReferenceId", LCA_ReferenceId,
                "FromDate", FromDate
            );
            if (!Util.DataSetEmpty(dsLoadCarrier))
                return new Cyritia.Main.Model.Orders.LoadCarrier(dsLoadCarrier.Tables[0].Rows[0]);
            else
                return null;
        }

        /// <summary>
        /// Reset the Load Carrier by Reference Id
        /// </summary>
        /// <param name="OFF_Id">OFF_Id Branch Id</param>
        /// <param name="LCA_ReferenceId">Reference Id</param>
        /// <returns>The Load Carrier</returns>
        [MethodAccess(AOB_AccessObject.Consignment, ACL_AccessLevel.Reading)]
        public Cyritia.Main.Model.Orders.LoadCarrier ResetLoadCarrier(int OFF_Id, string LCA_ReferenceId) {
            // The reset happens in the procedure, and the returned row is mapped as the carrier
            // after the reset. No rows means null.
            var dsLoadCarrier = _databaseAccess.ExecuteDataSet(
                "k2_lca_reset_loadcarrier",
                "OFF_Id", OFF_Id,
                "LCA_ReferenceId", LCA_ReferenceId
            );
            if (!Util.DataSetEmpty(dsLoadCarrier))
                return new Cyritia.Main.Model.Orders.LoadCarrier(dsLoadCarrier.Tables[0].Rows[0]);
            else
                return null;
        }

        /// <summary>
        /// Gets the Load Carrier by LCA_Id
        /// </summary>
        /// <param name="OFF_Id">OFF_Id Branch Id</param>
        /// <param name="LCA_Id">Load Carrier Id</param>
        /// <returns>The Load Carrier</returns>
        [MethodAccess(AOB_AccessObject.Consignment, ACL_AccessLevel.Reading)]
        public Cyritia.Main.Model.Orders.LoadCarrier GetLoadCarrier(int OFF_Id, int LCA_Id) {
            // Lookup by primary id. A missing id gives null rather than an exception.
            var dsLoadCarrier = _databaseAccess.ExecuteDataSet(
                "k2_lca_get_loadcarrier",
                "OFF_Id", OFF_Id,
                "LCA_Id", LCA_Id
            );
            if (!Util.DataSetEmpty(dsLoadCarrier))
                return new Cyritia.Main.Model.Orders.LoadCarrier(dsLoadCarrier.Tables[0].Rows[0]);
            else
                return null;
        }
    }
}
