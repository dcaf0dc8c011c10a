/*
 * Maps one DataRow to a package record with identity, quantity, weight, dimensions and flags. Each
 * column is converted by the Util helper for its type: integers, decimals, strings, one date and
 * one bool. The two constructors give either that copy or an all-default object to be filled by
 * hand.
 */
using System;
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.StatisticsApi
{
    public class Package
    {
        public int PAC_Id { get; set; }
        public string PAC_PackageId { get; set; }
        public int PAC_DEL_Id { get; set; }
        public int PAC_PRO_Id { get; set; }
        public int PAC_Quantity { get; set; }
        public decimal PAC_Weight { get; set; }
        public string PAC_GoodsType { get; set; }
        /// <summary>
        /// Depth, height and width are kept separately and no volume is computed. A caller
        /// multiplies them itself; for example, 1.2 × 0.8 × 1.0 gives 0.96 in the columns' unit.
        /// </summary>
        public decimal PAC_Depth { get; set; }
        public decimal PAC_Height { get; set; }
        public decimal PAC_Width { get; set; }
        /// <summary>
        /// This DateTime is not nullable, so an absent value is whatever CheckForNullDate returns;
        /// compare against that value, not null.
        /// </summary>
        public DateTime PAC_MissingSince { get; set; }
        public string PAC_PackageType { get; set; }
        public string PAC_Text { get; set; }
        public bool PAC_Stackable { get; set; }


        public Package()
        { }

        public Package(DataRow dr)
        {
            PAC_Id = Util.CheckForNullInteger(dr["PAC_Id"]);
            PAC_PackageId = Util.CheckForNullString(dr["PAC_PackageId"]);
            PAC_DEL_Id = Util.CheckForNullInteger(dr["PAC_DEL_Id"]);
            PAC_PRO_Id = Util.CheckForNullInteger(dr["PAC_PRO_Id"]);
            PAC_Quantity = Util.CheckForNullInteger(dr["PAC_Quantity"]);
            PAC_Weight = Util.CheckForNullDecimal(dr["PAC_Weight"]);
            PAC_GoodsType = Util.CheckForNullString(dr["PAC_GoodsType"]);
            PAC_Depth = Util.CheckForNullDecimal(dr["PAC_Depth"]);
            PAC_Height = Util.CheckForNullDecimal(dr["PAC_Height"]);
            PAC_Width = Util.CheckForNullDecimal(dr["PAC_Width"]);
            PAC_MissingSince = Util.CheckForNullDate(dr["PAC_MissingSince"]);
            PAC_PackageType = Util.CheckForNullString(dr["PAC_PackageType"]);
            PAC_Text = Util.CheckForNullString(dr["PAC_Text"]);
            PAC_Stackable = Util.CheckForNullBool(dr["PAC_Stackable"]);
        }
    }
}
