using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Server.Orders {
    /// <summary>
    /// Searches consignments through one stored procedure. All filtering happens in the database,
    /// and this method only passes the values through.
    /// </summary>
    public class ConsignmentPicker (IDatabaseAccess databaseAccess) : IConsignmentPicker, IDatabaseAccesssProperty {
        private readonly IDatabaseAccess _databaseAccess = databaseAccess;

        public IDatabaseAccess DatabaseAccess {
            get { return _databaseAccess; }
        }

        /// <summary>
        /// Retrieves a list of deliveries based on various filtering criteria.
        /// </summary>
        /// <param name="OFF_Id">Branch Id</param>
        /// <param name="CUS_Id">Customer Id</param>
        /// <param name="SCO_Id">Shipment Consignment Street Id</param>
        /// <param name="EMP_Id">Employee Id</param>
        /// <param name="VHC_Id">Vehicle Id</param>
        /// <param name="fromDate">Start date range (optional, it is necessary when searching for anything but a specific shipment)</param>
        /// <param name="untilDate">End date range (optional, it is necessary when searching for anything but a specific shipment)</param>
        /// <param name="searchMode">ShipmentId, otherwise nothing</param>
        /// <param name="id">Shipment Id when id is not null</param>
        /// <returns>A list of consignments</returns>
        [MethodAccess(AOB_AccessObject.prm_asgclient, ACL_AccessLevel.Reading)]
        public List<Delivery> SearchConsignments(
            int OFF_Id,
            int CUS_Id,
            int SCO_Id,
            int EMP_Id,
            int VHC_Id,
            DateTime? fromDate,
            DateTime? untilDate,
            string searchMode,
            int? id
        ) {
            // Null dates and a null id are passed through as they are, so the procedure must
            // handle their absence. As the parameter docs say, dates are needed for every search
            // except one by shipment id.
            DataSet dsConsignments = _databaseAccess.ExecuteDataSet(
                "k2_cpi_search_consignments",
                "OFF_Id", OFF_Id,
                "CUS_Id", CUS_Id,
                "SCO_Id", SCO_Id,
                "EMP_Id", EMP_Id,
                "VHC_Id", VHC_Id,
                "FromDate", fromDate,
                "UntilDate", untilDate,
                "SearchMode", searchMode,
                "DEL_Id", id
            );

            // The parameter is named "DEL_Id" for the procedure, although the method takes it as
            // id.
            return OrderDataStructure.LoadDeliveries(dsConsignments);
        }
    }
}
