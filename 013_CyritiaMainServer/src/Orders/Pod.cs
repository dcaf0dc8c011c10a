/*
 * Runs the proof-of-delivery search by passing every filter, unchanged, to one stored procedure
 * and returning its raw DataSet. Any shaping of the filters, such as their defaults, date range or
 * the format of `ShipmentIds`, is left to the procedure.
 */
namespace Cyritia.Main.Server.Orders
{
    using System;
    using System.Data;
    using Model;
    using Model.Order;
    using Interfaces.Orders;
    using Interfaces;
    using Model.Tables;

    public class Pod : IPod, IDatabaseAccesssProperty
    {
        /// <summary>
        /// The database access is set once in the constructor and is also exposed through
        /// `DatabaseAccess`.
        /// </summary>
        private readonly IDatabaseAccess _databaseAccess;
        public IDatabaseAccess DatabaseAccess { get { return _databaseAccess; } }
        public Pod(IDatabaseAccess databaseAccess) { _databaseAccess = databaseAccess; }
        [MethodAccess(AOB_AccessObject.otDeliveryConfirmation, ACL_AccessLevel.Read)]
        public DataSet Search
        (
            int OFF_Id,
            string Mode,
            int EMP_Id,
            int VHC_Id,
            int SCO_Id,
            int SUP_Id,
            string SearchString,
            DateTime DateFrom,
            DateTime DateTo,
            int TimeLeft,
            string ShipmentIds
        )
        {
            // `ShipmentIds` goes to the procedure as one string, not as a table-typed parameter.
            return _databaseAccess.ExecuteDataSet(
                    "k2_pod_get_all",
                    [
                        "OFF_Id", OFF_Id,
                        "Mode", Mode,
                        "EMP_Id", EMP_Id,
                        "VHC_Id", VHC_Id,
                        "SCO_Id", SCO_Id,
                        "SUP_Id", SUP_Id,
                        "SearchString", SearchString,
                        "DateFrom", DateFrom,
                        "DateTo", DateTo,
                        "TimeLeft", TimeLeft,
                        "ShipmentIds", ShipmentIds
                    ]
                );
        }
    }

}
