/*
 * Holds one dispatch log entry for an office, read from a single database row. It records the
 * delivery and shipment, the status class of the entry, the log time, and the vehicle, employee
 * and subcontractor involved.
 */
namespace Cyritia.Main.Update.UpdateService.UpdateServerApi.Data
{
    public class LicensingDispatchLog
    {
        /// <summary>
        /// Direct casts throw InvalidCastException on DBNull or a mismatched type. The vehicle,
        /// employee and subcontractor ids and the status flags go through the utility's null checks
        /// instead.
        /// </summary>
        public LicensingDispatchLog(System.Data.DataRow dr)
        {
            this.OfficeGuid = dr["OFF_Guid"].ToString();
            this.DeliveryId = ((int)(dr["DLO_DEL_Id"]));
            this.ShipmentId = ((int)(dr["DLO_SHI_Id"]));
            // DispatchOrder takes its value from the DLO_OrderChanged column.
            this.DispatchOrder = ((bool)(dr["DLO_OrderChanged"]));
            this.AffectsVehicleLoad = Cyritia.Main.Utility.Util.CheckForNullBool(dr["DSI_AffectsVehicleLoad"]);
            // The flags are checked in a fixed order, Assignment before Pickup before Delivery,
            // and the first true one decides the status. For example, a row with DSI_Pickup and
            // DSI_Delivery both true gets Pickup (2). A row with none of them true gets None (0).
            if ((Cyritia.Main.Utility.Util.CheckForNullBool(dr["DSI_Assignment"]) == true))
            {
                this.StatusType = ((int)(Status.Assignment));
            }
            else
            {
                if ((Cyritia.Main.Utility.Util.CheckForNullBool(dr["DSI_Pickup"]) == true))
                {
                    this.StatusType = ((int)(Status.Pickup));
                }
                else
                {
                    if ((Cyritia.Main.Utility.Util.CheckForNullBool(dr["DSI_Delivery"]) == true))
                    {
                        this.StatusType = ((int)(Status.Delivery));
                    }
                    else
                    {
                        this.StatusType = ((int)(Status.None));
                    }
                }
            }
            this.StatusOrder = ((int)(dr["STS_Order"]));
            this.LogTime = ((System.DateTime)(dr["DLO_LogTime"]));
            this.VehicleId = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["DLO_VHC_Id"]);
            this.EmployeeId = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["DLO_EMP_Id"]);
            this.SubcontractorId = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["DLO_SCO_Id"]);
        }
        public string OfficeGuid { get; set; }
        public int DeliveryId { get; set; }
        public int ShipmentId { get; set; }
        public bool DispatchOrder { get; set; }
        public bool AffectsVehicleLoad { get; set; }
        public int StatusType { get; set; }
        public int StatusOrder { get; set; }
        public System.DateTime LogTime { get; set; }
        public int VehicleId { get; set; }
        public int EmployeeId { get; set; }
        public int SubcontractorId { get; set; }
        /// <summary>
        /// Its values are stored in StatusType as plain ints.
        /// </summary>
        public enum Status
        {
            None = 0,
            Assignment = 1,
            Pickup = 2,
            Delivery = 3,
        }
    }
}
