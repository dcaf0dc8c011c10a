/*
 * Saves and lists scheduled resource positions by calling stored procedures through the injected
 * `IDatabaseAccess`. `Save` sends one position and returns an integer taken from the procedure's
 * scalar result after `Util.CheckForNullInteger`. `GetAll` reads the positions for a date range
 * and loads each row of the first result set into a model object. It returns an empty list when
 * the data set is empty.
 */
namespace Cyritia.Main.Server.Orders
{
    using Microsoft.Data.SqlClient;
    using Model;
    using Model.Order;
    using NodaTime;
    using Interfaces.Orders;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using Model.Tables;
    using Util = Utility.Util;

    public class ResourcePositionSchedule(IDatabaseAccess databaseAccess) :
        IResourcePositionSchedule, IDatabaseAccesssProperty
    {
        /// <summary>
        /// The primary constructor parameter is copied into a readonly field, so the access object
        /// cannot be replaced after construction.
        /// </summary>
        private readonly IDatabaseAccess _databaseAccess = databaseAccess;
        public IDatabaseAccess DatabaseAccess { get { return _databaseAccess; } }
        [MethodAccess(AOB_AccessObject.otEnterpriseMap, ACL_AccessLevel.Write)]
        public int Save
        (
            int OFF_Id,
            int RES_Id,
            int RES_EMP_Id,
            int RES_VHC_Id,
            int RES_WOT_Id,
            DateTime RES_StartDateTime,
            DateTime RES_StopDateTime,
            decimal RES_Longitude,
            decimal RES_Latitude
        )
        {
            // Only the employee and vehicle ids go through `NullIfZeroOrEmpty`, while `RES_WOT_Id`
            // and the other values are passed as given. The scalar result goes through
            // `CheckForNullInteger` before it is returned.
            return Util.CheckForNullInteger(
                    _databaseAccess.ExecuteScalar(
                        "k2_res_save",
                        [
                          "OFF_Id", OFF_Id,
                          "RES_Id", RES_Id,
                          "RES_EMP_Id", _databaseAccess.NullIfZeroOrEmpty(RES_EMP_Id),
                          "RES_VHC_Id", _databaseAccess.NullIfZeroOrEmpty(RES_VHC_Id),
                          "RES_WOT_Id", RES_WOT_Id,
                          "RES_StartDateTime", RES_StartDateTime,
                          "RES_StopDateTime", RES_StopDateTime,
                          "RES_Longitude", RES_Longitude,
                          "RES_Latitude", RES_Latitude
                        ]));
        }

        [MethodAccess(AOB_AccessObject.otEnterpriseMap, ACL_AccessLevel.Read)]
        public List<Model.ResourcePositionSchedule> GetAll(int OFF_Id, LocalDate dateFrom, LocalDate dateTo)
        {
            // This read is given a 60-second timeout in place of the default, and the NodaTime
            // dates are passed to the procedure as they are.
            var ds = _databaseAccess.ExecuteDataSet(
                    new ExecuteSettings()
                    {
                        TimeoutSeconds = 60
                    }, "k2_res_get_all",
                    [
                      "OFF_Id", OFF_Id,
                      "DateFrom", dateFrom,
                      "DateTo", dateTo
                    ]);

            // An empty data set returns a new empty list, so callers get an empty list rather than
            // null.
            if (Util.DataSetEmpty(ds))
            {
                return new List<Model.ResourcePositionSchedule>();
            }

            List<Model.ResourcePositionSchedule> positions = new List<Model.ResourcePositionSchedule>();

            // Only the first result set is read, and every row in it becomes one position in the
            // returned order.
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                var position = new Model.ResourcePositionSchedule();
                position.Load(r);
                positions.Add(position);
            }
            return positions;
        }
    }
}
