/*
 * Holds one invoiced shipment for an office, with its delivery, invoice date, creation date and
 * the vehicle, employee and subcontractor ids, read from one database row.
 */
namespace Cyritia.Main.Update.UpdateService.UpdateServerApi.Data
{
    public class LicensingInvoiceLog
    {
        /// <summary>
        /// The ids and both dates are cast directly and throw InvalidCastException on DBNull. Only
        /// the three shipment ids go through the utility's null check.
        /// </summary>
        public LicensingInvoiceLog(System.Data.DataRow dr)
        {
            this.OfficeGuid = dr["OFF_Guid"].ToString();
            this.DeliveryId = ((int)(dr["DEL_Id"]));
            this.ShipmentId = ((int)(dr["SHI_Id"]));
            this.InvoiceDate = ((System.DateTime)(dr["INH_InvoiceDate"]));
            this.InvoiceCreateDate = ((System.DateTime)(dr["INH_CreateDate"]));
            this.VehicleId = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["SHI_VHC_Id"]);
            this.EmployeeId = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["SHI_EMP_Id"]);
            this.SubcontractorId = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["SHI_SCO_Id"]);
        }
        public string OfficeGuid { get; set; }
        public int DeliveryId { get; set; }
        public int ShipmentId { get; set; }
        public System.DateTime InvoiceDate { get; set; }
        public System.DateTime InvoiceCreateDate { get; set; }
        public int VehicleId { get; set; }
        public int EmployeeId { get; set; }
        public int SubcontractorId { get; set; }
    }
}
