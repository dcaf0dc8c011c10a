/*
 * Driver-facing shipment queries, each passing its arguments as name-value pairs to one stored
 * procedure through the injected IDatabaseAccess. Two methods return the procedure's DataSet
 * unchanged. The other two turn a scalar into a yes/no ownership answer. No state is kept between
 * calls apart from the database access object.
 */
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Web.Driver;
using Cyritia.Main.Utility;
using System.Diagnostics.CodeAnalysis;
using System;

namespace Cyritia.Main.Server.Web.Driver
{
    public class Shipment : IShipment, IDatabaseAccesssProperty
    {
        /// <summary>
        /// Set once in the constructor and shared by every query here; also exposed through
        /// DatabaseAccess.
        /// </summary>
        private readonly IDatabaseAccess _databaseAccess;

        public IDatabaseAccess DatabaseAccess
        {
            get { return _databaseAccess; }
        }

        public Shipment(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }


        [MethodAccess(AOB_AccessObject.Default, ACL_AccessLevel.Read)]
        public DataSet GetDriverSummary(int OFF_Id, int EMP_Id, 
            DateTime DateFrom, DateTime DateTo, bool IncludeFuelExtra)
        {
            // Runs without ExecuteSettings, unlike the other three calls in this class, which all
            // pass ReadOnly = true.
            return _databaseAccess.ExecuteDataSet("k2_inete_shi_get_driver_summary",
                "OFF_Id", OFF_Id,
                "EMP_Id", EMP_Id,
                "DateFrom", DateFrom,
                "DateTo", DateTo,
                "IncludeFuelExtra", IncludeFuelExtra);
        }

        [MethodAccess(AOB_AccessObject.Default, ACL_AccessLevel.Read)]
        [SuppressMessage("Usage", "CA1806:Do not ignore method results")]
        public DataSet GetDriverShipments(int OFF_Id, int EMP_Id, 
            DateTime DateFrom, DateTime DateTo, bool IncludeFuelExtra)
        {
            return _databaseAccess.ExecuteDataSet(new ExecuteSettings() { ReadOnly = true },
                "k2_inete_shi_get_driver_shipments",
                "OFF_Id", OFF_Id,
                "EMP_Id", EMP_Id,
                "DateFrom", DateFrom,
                "DateTo", DateTo,
                "IncludeFuelExtra", IncludeFuelExtra);
        }

        [MethodAccess(AOB_AccessObject.Default, ACL_AccessLevel.Read)]
        public bool CheckOwnershipDelivery(int OFF_Id, int EMP_Id, int DEL_Id)
        {
            // The scalar goes through Util.CheckForNullInteger, and the result is true only when
            // that integer is above zero, so zero or any negative value reads as not owned.
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar(new ExecuteSettings() { ReadOnly = true },
                "k2_inete_shi_check_ownership_delivery",
                "OFF_Id", OFF_Id,
                "EMP_Id", EMP_Id,
                "DEL_Id", DEL_Id)) > 0;
        }

        [MethodAccess(AOB_AccessObject.Default, ACL_AccessLevel.Read)]
        public bool CheckOwnershipShipment(int OFF_Id, int EMP_Id, int SHI_Id)
        {
            // Same rule as CheckOwnershipDelivery, but keyed by SHI_Id instead of DEL_Id.
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar(new ExecuteSettings() { ReadOnly = true },
                "k2_inete_shi_check_ownership_shipment",
                "OFF_Id", OFF_Id,
                "EMP_Id", EMP_Id,
                "SHI_Id", SHI_Id)) > 0;
        }
    }
}
