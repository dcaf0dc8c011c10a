/*
 * Holds one licensed mobile device for an office, filled from a single database row.
 */
namespace Cyritia.Main.Update.UpdateService.UpdateServerApi.Data
{
    public class LicensingActiveDevice
    {
        /// <summary>
        /// OFF_Guid goes through ToString, and the vehicle and employee ids go through the
        /// utility's null check. Every other column is cast directly, so a DBNull or a value of
        /// another type in those columns throws InvalidCastException.
        /// </summary>
        public LicensingActiveDevice(System.Data.DataRow dr)
        {
            this.OfficeGuid = dr["OFF_Guid"].ToString();
            this.ActiveDeviceId = ((int)(dr["ACD_Id"]));
            this.VehicleId = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["ACD_VHC_Id"]);
            this.EmployeeId = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["ACD_EMP_Id"]);
            this.MobileDeviceTypeId = ((int)(dr["ACD_MOT_Id"]));
            this.CurrentVersion = ((string)(dr["ACD_CurrentVersion"]));
            this.OperatingSystemVersion = ((string)(dr["ACD_OperatingSystemVersion"]));
            this.ModelInformation = ((string)(dr["ACD_ModelInformation"]));
            this.DeviceId = ((string)(dr["ACD_DeviceId"]));
            this.LastLogon = ((System.DateTime)(dr["ACD_LastLogon"]));
        }
        public string OfficeGuid { get; set; }
        public int ActiveDeviceId { get; set; }
        public int VehicleId { get; set; }
        public int EmployeeId { get; set; }
        public int MobileDeviceTypeId { get; set; }
        public string CurrentVersion { get; set; }
        public string OperatingSystemVersion { get; set; }
        public string ModelInformation { get; set; }
        public string DeviceId { get; set; }
        public System.DateTime LastLogon { get; set; }
    }
}
