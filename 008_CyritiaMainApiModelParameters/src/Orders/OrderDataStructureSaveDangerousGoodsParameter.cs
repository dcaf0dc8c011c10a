/*
 * Holds one dangerous-goods record tied to DGO_DEL_Id: classification text fields, unit strings
 * beside decimal amounts, four bool flags and an optional package count. Every member is a plain
 * settable property, so an unset string is null, an unset decimal 0m and an unset flag false.
 */
using NodaTime;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureSaveDangerousGoodsParameter
    {
        public int OFF_Id { get; set; }
        public int DGO_Id { get; set; }
        public int DGO_DEL_Id { get; set; }
        /// <summary>
        /// Held as a string, so any leading zeros in the value survive.
        /// </summary>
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
        /// <summary>
        /// Each decimal amount sits beside a unit string, DGO_Unit for DGO_Amount and DGO_BqUnit
        /// for DGO_BqAmount; nothing here checks that a unit is set when its amount is non-zero.
        /// </summary>
        public decimal DGO_Amount { get; set; }
        public decimal DGO_BqAmount { get; set; }
        public bool DGO_LQ { get; set; }
        public bool DGO_EQ { get; set; }
        public bool DGO_EnvironmentalHazardous { get; set; }
        public bool DGO_Radioactive { get; set; }
        /// <summary>
        /// Nullable, so a missing package count stays null instead of reading 0.
        /// </summary>
        public int? DGO_PackageCount { get; set; }
    }
}
