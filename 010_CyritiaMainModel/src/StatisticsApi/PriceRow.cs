/*
 * Holds one price line read from a DataRow. It carries several integer keys, four money amounts, a
 * unit name and quantity, and the PRO and PCC names. Each column is converted by the Util helper
 * for its type, and the parameterless constructor leaves everything at its default.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.StatisticsApi
{
    public class PriceRow
    {
        public int PRI_Id { get; set; }
        public int PRI_PPT_Id { get; set; }
        public int PRI_DEL_Id { get; set; }
        public int PRI_INR_Id { get; set; }
        public int PRI_SBR_Id { get; set; }
        public decimal Price { get; set; }
        /// <summary>
        /// Price, Discount, KickBack and ResourceValue are copied as stored, with no net amount
        /// derived. Whether Discount is already applied to Price cannot be seen here, so a caller
        /// must not assume either way.
        /// </summary>
        public decimal Discount { get; set; }
        public decimal KickBack { get; set; }
        public decimal ResourceValue { get; set; }
        public string PRI_UnitName { get; set; }
        public decimal PRI_UnitQuantity { get; set; }
        public string PRO_Name { get; set; }
        public int PCC_Id { get; set; }
        public string PCC_Name { get; set; }



        public PriceRow()
        { }

        public PriceRow(DataRow dr)
        {
            PRI_Id = Util.CheckForNullInteger(dr["PRI_Id"]);
            PRI_PPT_Id = Util.CheckForNullInteger(dr["PRI_PPT_Id"]);
            PRI_DEL_Id = Util.CheckForNullInteger(dr["PRI_DEL_Id"]);
            PRI_INR_Id = Util.CheckForNullInteger(dr["PRI_INR_Id"]);
            PRI_SBR_Id = Util.CheckForNullInteger(dr["PRI_SBR_Id"]);
            Price = Util.CheckForNullDecimal(dr["Price"]);
            Discount = Util.CheckForNullDecimal(dr["Discount"]);
            KickBack = Util.CheckForNullDecimal(dr["KickBack"]);
            ResourceValue = Util.CheckForNullDecimal(dr["ResourceValue"]);
            PRI_UnitName = Util.CheckForNullString(dr["PRI_UnitName"]);
            PRI_UnitQuantity = Util.CheckForNullDecimal(dr["PRI_UnitQuantity"]);
            PRO_Name = Util.CheckForNullString(dr["PRO_Name"]);
            PCC_Id = Util.CheckForNullInteger(dr["PCC_Id"]);
            PCC_Name = Util.CheckForNullString(dr["PCC_Name"]);
        }
    }
}
