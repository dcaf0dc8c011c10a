/*
 * Carries one address row for statistics output, with columns prefixed COU, GZO, CUS, HUB and APA
 * sitting beside the ADR fields. The DataRow constructor copies all twenty columns into flat
 * properties. Every column goes through a Util helper rather than a direct cast, so handling of
 * database nulls is left to those helpers. The parameterless constructor lets an instance be built
 * by hand or by a serializer.
 */
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Model.StatisticsApi
{
    public class Address
    {
        public int ADR_Id { get; set; }


        public int ADR_DEL_Id { get; set; }

        public string COU_Name { get; set; }
        public string GZO_Name { get; set; }
        public string GZO_Code { get; set; }

        public int CUS_Id { get; set; }

        public string CUS_CustomerCode { get; set; }

        public int HUB_Id { get; set; }

        public string HUB_Code { get; set; }
        public int ADR_Order { get; set; }
        public string ADR_AddrLine1 { get; set; }
        public string ADR_Company { get; set; }
        public string ADR_Street { get; set; }
        public string ADR_StreetNo { get; set; }
        public string ADR_ZipCode { get; set; }
        public string ADR_City { get; set; }
        public string ADR_Info { get; set; }
        public string APA_Name { get; set; }


        // Coordinates
        public decimal ADR_Longitude { get; set; }
        public decimal ADR_Latitude { get; set; }

        /// <summary>
        /// Leaves every property at its language default: strings are null, ints are 0 and both
        /// coordinates are 0.
        /// </summary>
        public Address()
        {

        }

        /// <summary>
        /// Columns are read by name, so the row must contain all twenty of them. A missing column
        /// makes the DataRow indexer throw ArgumentException partway through, leaving the object
        /// only partly filled.
        /// </summary>
        public Address(DataRow dr)
        {
            this.ADR_Id = Util.CheckForNullInteger(dr["ADR_Id"]);
            this.ADR_DEL_Id = Util.CheckForNullInteger(dr["ADR_DEL_Id"]);
            this.COU_Name = Util.CheckForNullString(dr["COU_Name"]);
            this.GZO_Name = Util.CheckForNullString(dr["GZO_Name"]);
            this.GZO_Code = Util.CheckForNullString(dr["GZO_Code"]);
            this.CUS_Id = Util.CheckForNullInteger(dr["CUS_Id"]);
            this.CUS_CustomerCode = Util.CheckForNullString(dr["CUS_CustomerCode"]);
            this.HUB_Id = Util.CheckForNullInteger(dr["HUB_Id"]);
            this.HUB_Code = Util.CheckForNullString(dr["HUB_Code"]);
            this.ADR_Order = Util.CheckForNullInteger(dr["ADR_Order"]);
            this.ADR_AddrLine1 = Util.CheckForNullString(dr["ADR_AddrLine1"]);
            this.ADR_Company = Util.CheckForNullString(dr["ADR_Company"]);
            this.ADR_Street = Util.CheckForNullString(dr["ADR_Street"]);
            this.ADR_StreetNo = Util.CheckForNullString(dr["ADR_StreetNo"]);
            this.ADR_ZipCode = Util.CheckForNullString(dr["ADR_ZipCode"]);
            this.ADR_City = Util.CheckForNullString(dr["ADR_City"]);
            this.ADR_Info = Util.CheckForNullString(dr["ADR_Info"]);
            this.APA_Name = Util.CheckForNullString(dr["APA_Name"]);
            // The coordinates are read as decimal to match the property types, so no floating
            // point conversion happens on the way in.
            this.ADR_Longitude = Util.CheckForNullDecimal(dr["ADR_Longitude"]);
            this.ADR_Latitude = Util.CheckForNullDecimal(dr["ADR_Latitude"]);
        }
    }
}
