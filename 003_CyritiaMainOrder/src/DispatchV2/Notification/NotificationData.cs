/*
 * Holds one notification setting for a delivery, read from a single DataRow whose column names are
 * fixed in the constructor. The DataRow constructor catches any exception raised while reading. It
 * logs the exception and reports the outcome through Success, so callers must check that flag
 * before trusting the other properties.
 */
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;
using System;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.Order.DispatchV2.Notification
{
    public class NotificationData
    {
        protected readonly ICyritiaLogger _cyritiaLogger;

        public int DEL_Id { get; set; }
        public int STS_Id { get; set; }
        public MET_MessageType MET_Id { get; set; }
        public NOG_NotificationTrigger NOG_Id { get; set; }
        public NOE_NotificationReceiver NOE_Id { get; set; }
        public int REP_Id { get; set; }
        public int REP_Id_FreightBill { get; set; }
        public int REP_Id_PackageLabel { get; set; }
        public bool AttachFreightBill { get; set; }
        public bool AttachPackageLabels { get; set; }
        public int NOT_Id { get; set; }
        public List<string> ReceiverAddresses { get; set; }
        public List<string> SenderAddresses { get; set; }
        public bool IsNotified { get; set; }
        public bool Success { get; set; }

        /// <summary>
        /// Leaves every property at its type default (zero, false, null lists) so the values can be
        /// set afterwards.
        /// </summary>
        public NotificationData(ICyritiaLogger cyritiaLogger)
        {
            this._cyritiaLogger = cyritiaLogger;
        }

        public NotificationData(ICyritiaLogger cyritiaLogger, DataRow dr)
        {
            this._cyritiaLogger = cyritiaLogger;

            try
            {
                // Direct casts throw when a column is missing, DBNull or of another type, which
                // sends control to the catch. Only the three report ids go through
                // Util.CheckForNullInteger.
                DEL_Id = (int)dr["DEL_Id"];
                STS_Id = (int)dr["DEL_STS_Id"];
                MET_Id = (MET_MessageType)dr["MET_Id"];
                NOE_Id = (NOE_NotificationReceiver)dr["NOR_NOE_Id"];
                NOG_Id = (NOG_NotificationTrigger)dr["NOR_NOG_Id"];
                REP_Id = Util.CheckForNullInteger(dr["MES_REP_Id"]);
                REP_Id_FreightBill = Util.CheckForNullInteger(dr["NOR_REP_Id_FreightBill"]);
                REP_Id_PackageLabel = Util.CheckForNullInteger(dr["NOR_REP_Id_PackageLabel"]);

                AttachFreightBill = (bool)dr["NOR_AttachFreightBill"];
                AttachPackageLabels = (bool)dr["NOR_AttachPackageLabels"];

                // NOT_Id has to be read before the address lists, because both ParseAddresses
                // calls take it as their second argument.
                NOT_Id = (int)dr["NOR_NOT_Id"];
                ReceiverAddresses = NotificationBase.ParseAddresses(dr["NOR_Address"].ToString(), NOT_Id);
                SenderAddresses = NotificationBase.ParseAddresses(dr["EmailAddress"].ToString(), NOT_Id);

                IsNotified = (bool)dr["Notified"];

                // Assigned last, so Success is true only when every column above was read without
                // an exception.
                Success = true;
            }
            catch (Exception ex)
            {
                // Any values already assigned are overwritten below. After a failure, callers see
                // -1 ids, the enum values named here, null address lists and Success false.
                _cyritiaLogger.LogError(ex, "");
                DEL_Id = -1;
                STS_Id = -1;
                MET_Id = MET_MessageType.Alert;
                NOE_Id = NOE_NotificationReceiver.Operator;
                NOG_Id = NOG_NotificationTrigger.Status;
                REP_Id = -1;
                REP_Id_FreightBill = -1;
                REP_Id_PackageLabel = -1;
                AttachFreightBill = false;
                AttachPackageLabels = false;
                NOT_Id = -1;
                ReceiverAddresses = null;
                SenderAddresses = null;
                IsNotified = false;
                Success = false;
            }
        }
    }
}
