/*
 * Holds one row of a trailer's recent shipments. The shipment and delivery ids, the address zip
 * code and city, the country name and the latest delivery time are all filled by Load.
 */
using System;
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model
{
    public class TrailerLastShipmentsShipment : ModelBase
    {
        public int SHI_Id { get; set; }
        public int SHI_DEL_Id { get; set; }
        public string ADR_ZipCode { get; set; }
        public string ADR_City { get; set; }
        public string COU_Name { get; set; }
        public DateTime SHI_LatestDeliveryDateTime { get; set; }

        /// <summary>
        /// There is no constructor, so the strings are null until this runs. Every column is cast
        /// directly and throws on DBNull. OFF_Id is not read.
        /// </summary>
        public void Load(DataRow dr)
        {
            this.SHI_Id = (int)dr["SHI_Id"];
            this.SHI_DEL_Id = (int)dr["SHI_DEL_Id"];
            this.ADR_ZipCode = (string)dr["ADR_ZipCode"];
            this.ADR_City = (string)dr["ADR_City"];
            this.COU_Name = (string)dr["COU_Name"];
            this.SHI_LatestDeliveryDateTime = (DateTime)dr["SHI_LatestDeliveryDateTime"];
        }
    }
}
