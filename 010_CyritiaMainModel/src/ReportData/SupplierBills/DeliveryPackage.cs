/*
 * Holds one PAC row as public fields, filled by the DataRow constructor or by calling the public
 * Load on an existing instance. OFF_Id, PAC_Id and the column DEL_Id are read as required Int32
 * values. The other ids and all measurements go through Util helpers, and the texts go through
 * ToString.
 */
using Cyritia.Main.Utility;
using System.Data;
using NodaTime;
using Cyritia.Main.AdjustedTime;
using System;
using System.Xml.Serialization;
using Microsoft.Maui.Graphics;

namespace Cyritia.Main.Model.ReportData.SupplierBills
{
    /// <summary>
    /// Object for DeliveryPackage
    /// </summary>
    public class DeliveryPackage
    {
        #region Fields

        public int OFF_Id;
        public int PAC_Id;
        public int PAC_DEL_Id;
        public int PAC_PAC_Id_Combination;
        public int PAC_PRO_Id;
        public int DEL_DEL_Id_Combination;
        public decimal PAC_Quantity;
        public decimal PAC_Weight;
        public decimal PAC_Volume;
        public decimal PAC_Loadmeter;
        public decimal PAC_Area;
        public decimal PAC_Width;
        public decimal PAC_Height;
        public decimal PAC_Depth;
        public decimal PAC_ExtraDimension1;
        public decimal PAC_ExtraDimension2;
        public decimal PAC_ExtraDimension3;
        public decimal PAC_ExtraDimension4;
        public decimal PAC_ExtraDimension5;
        /// <summary>
        /// The texts start empty so that an instance built with the parameterless constructor has
        /// no null texts. A DBNull column read by Load also yields an empty string through
        /// ToString.
        /// </summary>
        public string PAC_Text = string.Empty;
        public string PAC_PackageType = string.Empty;
        public string PAC_GoodsType = string.Empty;
        public string PAC_PackageId = string.Empty;

        #endregion

        #region Constructors
        public DeliveryPackage() { }

        public DeliveryPackage(DataRow dr)
        {
            Load(dr);
        }

        #endregion

        #region Public methods

        public void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            PAC_Id = (int)dr["PAC_Id"];
            // The field PAC_DEL_Id is filled from the column DEL_Id, not PAC_DEL_Id, so the query
            // must expose that name.
            PAC_DEL_Id = (int)dr["DEL_Id"];
            // These optional ids, DEL_DEL_Id_Combination included, go through
            // Util.CheckForNullInteger into plain int fields, so a DBNull column can never leave
            // them null.
            PAC_PAC_Id_Combination = Util.CheckForNullInteger(dr["PAC_PAC_Id_Combination"]);
            PAC_PRO_Id = Util.CheckForNullInteger(dr["PAC_PRO_Id"]);
            DEL_DEL_Id_Combination = Util.CheckForNullInteger(dr["DEL_DEL_Id_Combination"]);
            PAC_Text = dr["PAC_Text"].ToString();
            PAC_PackageType = dr["PAC_PackageType"].ToString();
            PAC_GoodsType = dr["PAC_GoodsType"].ToString();
            PAC_PackageId = dr["PAC_PackageId"].ToString();
            // Every measurement is a non-nullable decimal field, so none can record an absent
            // value as null.
            PAC_Quantity = Util.CheckForNullDecimal(dr["PAC_Quantity"]);
            PAC_Weight = Util.CheckForNullDecimal(dr["PAC_Weight"]);
            PAC_Volume = Util.CheckForNullDecimal(dr["PAC_Volume"]);
            PAC_Loadmeter = Util.CheckForNullDecimal(dr["PAC_Loadmeter"]);
            PAC_Area = Util.CheckForNullDecimal(dr["PAC_Area"]);
            PAC_Width = Util.CheckForNullDecimal(dr["PAC_Width"]);
            PAC_Height = Util.CheckForNullDecimal(dr["PAC_Height"]);
            PAC_Depth = Util.CheckForNullDecimal(dr["PAC_Depth"]);
            PAC_ExtraDimension1 = Util.CheckForNullDecimal(dr["PAC_ExtraDimension1"]);
            PAC_ExtraDimension2 = Util.CheckForNullDecimal(dr["PAC_ExtraDimension2"]);
            PAC_ExtraDimension3 = Util.CheckForNullDecimal(dr["PAC_ExtraDimension3"]);
            PAC_ExtraDimension4 = Util.CheckForNullDecimal(dr["PAC_ExtraDimension4"]);
            PAC_ExtraDimension5 = Util.CheckForNullDecimal(dr["PAC_ExtraDimension5"]);
        }
        #endregion
    }
}
