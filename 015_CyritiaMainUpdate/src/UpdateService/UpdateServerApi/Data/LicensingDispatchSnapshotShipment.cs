/*
 * Holds the dispatch state of one shipment for an office, read from a single database row. The row
 * gives the shipment's status class, status order, and its vehicle, employee and subcontractor
 * ids, taken from the shipment columns rather than from a log.
 */
namespace Cyritia.Main.Update.UpdateService.UpdateServerApi.Data
{
    public class LicensingDispatchSnapshotShipment
    {
        /// <summary>
        /// OFF_Guid goes through ToString. SHI_Id and STS_Order are cast directly and throw
        /// InvalidCastException on DBNull. The remaining columns go through the utility's null
        /// checks.
        /// </summary>
        public LicensingDispatchSnapshotShipment(System.Data.DataRow dr)
        {
            this.OfficeGuid = dr["OFF_Guid"].ToString();
            this.ShipmentId = ((int)(dr["SHI_Id"]));
            this.AffectsVehicleLoad = Cyritia.Main.Utility.Util.CheckForNullBool(dr["DSI_AffectsVehicleLoad"]);
            // The first true flag, in the order Assignment, Pickup, Delivery, sets the status. For
            // example, Assignment false and Delivery true gives Delivery (3), and no true flag
            // gives None (0).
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
            this.VehicleId = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["SHI_VHC_Id"]);
            this.EmployeeId = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["SHI_EMP_Id"]);
            this.SubcontractorId = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["SHI_SCO_Id"]);
        }
        public string OfficeGuid { get; set; }
        public int ShipmentId { get; set; }
        public bool AffectsVehicleLoad { get; set; }
        public int StatusType { get; set; }
        public int StatusOrder { get; set; }
        public int VehicleId { get; set; }
        public int EmployeeId { get; set; }
        public int SubcontractorId { get; set; }
        public enum Status
        {
            None = 0,
            Assignment = 1,
            Pickup = 2,
            Delivery = 3,
        }
    }
}
