/*
 * Models a shipment as seen from consignment handling and fills it from data rows in one of two
 * shapes. LoadCandidate and LoadConsignmentParent both start with the private LoadBase, which
 * reads the identifiers and the sender and receiver address lines. Each then adds its own columns:
 * a candidate gets PodDateTime and the logged pickup and delivery times, and a parent gets the
 * earliest and latest consigned-shipment times. Fields the chosen loader does not read stay at
 * their defaults, so the two loads are not interchangeable.
 */
using System;
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Specialized
{
    public class ConsignmentShipment : ModelBase
    {
        public int SHI_Id { get; set; }
        public int DEL_Id { get; set; }
        public int OFF_Id_Resource { get; set; }
        public int VHC_Id { get; set; }
        public int EMP_Id { get; set; }
        public int SCO_Id { get; set; }
        public int WSE_Id { get; set; }
        public int STY_Id { get; set; }
        public int PTC_Id { get; set; }
        public DateTime? PodDateTime { get; set; }
        public DateTime? SHI_LogPickupTime { get; set; }
        public DateTime? SHI_LogDeliveryTime { get; set; }
        public DateTime? EarliestConsignedShipment { get; set; }
        public DateTime? LatestConsignedShipment { get; set; }
        public string PodName { get; set; }
        public string SenderAddrLine1 { get; set; }
        public string SenderStreetAddress { get; set; }
        public string SenderZipCode { get; set; }
        public string SenderCity { get; set; }
        public string ReceiverAddrLine1 { get; set; }
        public string ReceiverStreetAddress { get; set; }
        public string ReceiverZipCode { get; set; }
        public string ReceiverCity { get; set; }
        public string SHI_SubcontractorResource { get; set; }
        
        public ConsignmentShipment()
        {
        }

        public void LoadCandidate(DataRow dr)
        {
            LoadBase(dr);

            PodDateTime = Util.CheckForNullableDate(dr["PodDateTime"]);
            PodName = Util.CheckForNullString(dr["PodName"]);
            SHI_LogPickupTime = Util.CheckForNullableDate(dr["SHI_LogPickupTime"]);
            SHI_LogDeliveryTime = Util.CheckForNullableDate(dr["SHI_LogDeliveryTime"]);
        }

        public void LoadConsignmentParent(DataRow dr)
        {
            // PodName is read by both loaders, but PodDateTime only by LoadCandidate.
            LoadBase(dr);

            PodName = Util.CheckForNullString(dr["PodName"]);
            EarliestConsignedShipment = Util.CheckForNullableDate(dr["EarliestConsignedShipment"]);
            LatestConsignedShipment = Util.CheckForNullableDate(dr["LatestConsignedShipment"]);
        }

        /// <summary>
        /// OFF_Id, SHI_Id, DEL_Id and STY_Id are direct casts and throw on DBNull; the other ids
        /// pass through Util.CheckForNullInteger, and the address columns use ToString, which turns
        /// DBNull into an empty string.
        /// </summary>
        private void LoadBase(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            SHI_Id = (int)dr["SHI_Id"];
            DEL_Id = (int)dr["DEL_Id"];
            OFF_Id_Resource = Util.CheckForNullInteger(dr["OFF_Id_Resource"]);
            VHC_Id = Util.CheckForNullInteger(dr["VHC_Id"]);
            EMP_Id = Util.CheckForNullInteger(dr["EMP_Id"]);
            SCO_Id = Util.CheckForNullInteger(dr["SCO_Id"]);
            WSE_Id = Util.CheckForNullInteger(dr["WSE_Id"]);
            STY_Id = (int)dr["STY_Id"];
            PTC_Id = Util.CheckForNullInteger(dr["PTC_Id"]);
            SenderAddrLine1 = dr["SenderAddrLine1"].ToString();
            SenderStreetAddress = dr["SenderStreetAddress"].ToString();
            SenderZipCode = dr["SenderZipCode"].ToString();
            SenderCity = dr["SenderCity"].ToString();
            ReceiverAddrLine1 = dr["ReceiverAddrLine1"].ToString();
            ReceiverStreetAddress = dr["ReceiverStreetAddress"].ToString();
            ReceiverZipCode = dr["ReceiverZipCode"].ToString();
            ReceiverCity = dr["ReceiverCity"].ToString();
            // Unlike the address columns, this one goes through Util.CheckForNullString instead of
            // ToString.
            SHI_SubcontractorResource = Util.CheckForNullString(dr["SHI_SubcontractorResource"]);
        }
    }
}
