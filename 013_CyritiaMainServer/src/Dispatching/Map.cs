/*
 * Returns position history for an employee or a vehicle as raw DataSets from two stored
 * procedures. Both methods pass the office id, the resource id, the user id and the date range
 * through unchanged, without converting zero ids to null. A zero id or a reversed range therefore
 * reaches the procedure exactly as given.
 */
using System;
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Dispatching;

namespace Cyritia.Main.Server.Dispatching
{
    public class Map : IMap, IDatabaseAccesssProperty
    {
        private readonly IDatabaseAccess _databaseAccess;

        public IDatabaseAccess DatabaseAccess { get { return _databaseAccess; } }

        public Map(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        /// <summary>
        /// Mirrors GetVehicleHistory parameter for parameter. It differs only in the procedure name
        /// and in sending EMP_Id instead of VHC_Id.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Dispatch, ACL_AccessLevel.Read)]
        public DataSet GetEmployeeHistory(int OFF_Id, int EMP_Id, int USR_Id, DateTime dateFrom, DateTime dateTo)
        {
            return _databaseAccess.ExecuteDataSet("k2_sw_map_employee_history",
                "OFF_Id", OFF_Id,
                "EMP_Id", EMP_Id,
                "USR_Id", USR_Id,
                "dateFrom", dateFrom,
                "dateTo", dateTo
                );
        }

        [MethodAccess(AOB_AccessObject.Dispatch, ACL_AccessLevel.Read)]
        public DataSet GetVehicleHistory(int OFF_Id, int VHC_Id, int USR_Id, DateTime dateFrom, DateTime dateTo)
        {
            return _databaseAccess.ExecuteDataSet("k2_sw_map_vehicle_history",
                "OFF_Id", OFF_Id,
                "VHC_Id", VHC_Id,
                "USR_Id", USR_Id,
                "dateFrom", dateFrom,
                "dateTo", dateTo
                );
        }
    }
}
