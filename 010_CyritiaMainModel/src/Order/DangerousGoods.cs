/*
 * Holds the dangerous-goods data for one delivery: twelve identifying strings, an amount and a Bq
 * amount with their units, four flags and an optional package count. The constructor sets all
 * twelve strings to "" so an instance built in code has no null text. Load replaces every field
 * from a DataRow and then calls SetOriginalValues. Packages are linked separately through
 * DangerousGoodsPackage rows that refer back by DGO_Id.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Order
{
    public class DangerousGoods : OrderModelBase
    {
        public override int Id { get { return DGO_Id; } set { DGO_Id = value; } }

        #region basic entity properties
        public int DGO_Id { get; set; }

        public int DGO_DEL_Id { get; set; }
        public string DGO_UnNumber { get; set; }
        public string DGO_ProperShippingName { get; set; }
        public string DGO_AlternativeProperShippingName { get; set; }
        public string DGO_Class { get; set; }
        public string DGO_SubRiskClass { get; set; }
        public string DGO_PackingGroup { get; set; }
        public string DGO_RadionuclideSymbol { get; set; }
        public string DGO_TransportIndex { get; set; }
        public string DGO_RadioactiveClass { get; set; }
        public string DGO_Unit { get; set; }
        public string DGO_BqUnit { get; set; }
        public string DGO_TunnelRestriction { get; set; }

        /// <summary>
        /// By their names, DGO_Amount pairs with DGO_Unit and DGO_BqAmount with DGO_BqUnit. The
        /// numbers carry no unit, so compare or sum amounts only when their unit strings match.
        /// </summary>
        public decimal DGO_Amount { get; set; }
        public decimal DGO_BqAmount { get; set; }

        public bool DGO_LQ { get; set; }
        public bool DGO_EQ { get; set; }
        public bool DGO_EnvironmentalHazardous { get; set; }
        public bool DGO_Radioactive { get; set; }
        /// <summary>
        /// Nullable so an unknown package count stays distinct from zero.
        /// </summary>
        public int? DGO_PackageCount { get; set; }

        #endregion basic entity properties

        #region Constructor (clear string fields)
        public DangerousGoods()
        {
            DGO_UnNumber = "";
            DGO_ProperShippingName = "";
            DGO_AlternativeProperShippingName = "";
            DGO_Class = "";
            DGO_SubRiskClass = "";
            DGO_PackingGroup = "";
            DGO_RadionuclideSymbol = "";
            DGO_TransportIndex = "";
            DGO_RadioactiveClass = "";
            DGO_Unit = "";
            DGO_BqUnit = "";
            DGO_TunnelRestriction = "";
        }
        #endregion Constructor (clear string fields)
        #region load from DB functions

        public void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            DGO_Id = (int)dr["DGO_Id"];
            // The delivery key is read from the DEL_Id column, not DGO_DEL_Id, so the query behind
            // the row must expose it under that name.
            DGO_DEL_Id = (int)dr["DEL_Id"];

            // Every string is cast directly, so a NULL column throws InvalidCastException instead
            // of keeping the constructor's "".
            DGO_UnNumber = (string)dr["DGO_UnNumber"];
            DGO_ProperShippingName = (string)dr["DGO_ProperShippingName"];
            DGO_AlternativeProperShippingName = (string)dr["DGO_AlternativeProperShippingName"];
            DGO_Class = (string)dr["DGO_Class"];
            DGO_SubRiskClass = (string)dr["DGO_SubRiskClass"];
            DGO_PackingGroup = (string)dr["DGO_PackingGroup"];
            DGO_RadionuclideSymbol = (string)dr["DGO_RadionuclideSymbol"];
            DGO_TransportIndex = (string)dr["DGO_TransportIndex"];
            DGO_RadioactiveClass = (string)dr["DGO_RadioactiveClass"];
            DGO_Unit = (string)dr["DGO_Unit"];
            DGO_BqUnit = (string)dr["DGO_BqUnit"];
            DGO_TunnelRestriction = (string)dr["DGO_TunnelRestriction"];

            DGO_Amount = (decimal)dr["DGO_Amount"];
            DGO_BqAmount = (decimal)dr["DGO_BqAmount"];

            DGO_LQ = (bool)dr["DGO_LQ"];
            DGO_EQ = (bool)dr["DGO_EQ"];
            DGO_EnvironmentalHazardous = (bool)dr["DGO_EnvironmentalHazardous"];
            DGO_Radioactive = (bool)dr["DGO_Radioactive"];
            DGO_PackageCount = Util.CheckForNullableInteger(dr["DGO_PackageCount"]);
            this.SetOriginalValues<DangerousGoods>(null);
        }
        #endregion load from DB functions
    }

}
