/*
 * Holds one flat statistics row that mixes SHI_ columns with joined DEL_, REG_, EMP_, VHC_, SUP_,
 * SCO_, STS_, ROT_ and TRA_ columns, so each object carries its linked labels next to its own
 * dates, amounts and flags. The DataRow constructor copies every same-named column through the
 * Util null-check helpers, using the bool helper for the two flags. The empty constructor leaves
 * defaults in place for setter-based filling. Instances are gathered in ResultContainer.Shipments.
 */
using Cyritia.Main.Utility;
using System;
using System.Data;

namespace Cyritia.Main.Model.StatisticsApi
{
    public class Shipment
    {
        public int SHI_Id { get; set; }
        public int SHI_DEL_Id { get; set; }
        /// <summary>
        /// SHI_DEL_Id and SHI_DEL_Id_Consignment are two separate int columns read under their own
        /// keys, so neither value is ever derived from the other.
        /// </summary>
        public int SHI_DEL_Id_Consignment { get; set; }
        /// <summary>
        /// DEL_OrderDate is read from a DEL_ column rather than a SHI_ one. The row must therefore
        /// include it as a joined column, or the constructor throws.
        /// </summary>
        public DateTime DEL_OrderDate { get; set; }
        public DateTime SHI_ShipmentDate { get; set; }
        public int REG_Id { get; set; }
        public string REG_Name { get; set; }
        public int SHI_STY_Id { get; set; }
        public int SHI_Order { get; set; }
        /// <summary>
        /// The from and to ids are read from two different columns, and nothing in this class links
        /// them to the distance figure below.
        /// </summary>
        public int SHI_ADR_Id_From { get; set; }
        public int SHI_ADR_Id_To { get; set; }
        /// <summary>
        /// The distance, the sharing factor and both emission estimates are stored exactly as read,
        /// and none of them is computed from another here. A recalculated figure has to be written
        /// back through its setter.
        /// </summary>
        public decimal SHI_CalculatedDistanceKM { get; set; }
        public decimal SHI_SharingFactor { get; set; }
        public decimal SHI_EmissionEstimate { get; set; }
        public decimal SHI_CalculatedEmissionEstimate { get; set; }
        /// <summary>
        /// These time-window and log values, like every DateTime in this class, are non-nullable. A
        /// time that was never recorded holds whatever CheckForNullDate returns instead of null, so
        /// a check for an unrecorded time must compare against that value.
        /// </summary>
        public DateTime SHI_EarliestPickupDateTime { get; set; }
        public DateTime SHI_LatestPickupDateTime { get; set; }
        public DateTime SHI_EarliestDeliveryDateTime { get; set; }
        public DateTime SHI_LatestDeliveryDateTime { get; set; }
        public DateTime SHI_LogPickupTime { get; set; }
        public DateTime SHI_LogDeliveryTime { get; set; }
        /// <summary>
        /// The income, resource value, cost and manual price amounts are each copied from their own
        /// column and never combined here. A margin, such as 100 income less 70 cost giving 30, is
        /// left to the caller.
        /// </summary>
        public decimal SHI_Income { get; set; }
        public decimal SHI_InternalIndirectIncome { get; set; }
        public decimal SHI_IndirectIncome { get; set; }
        public decimal SHI_ResourceValue { get; set; }
        public decimal SHI_InternalIndirectResourceValue { get; set; }
        public decimal SHI_Cost { get; set; }
        public decimal SHI_InternalIndirectCost { get; set; }
        public decimal SHI_IndirectCost { get; set; }
        public decimal SHI_ManualPrice { get; set; }
        public int EMP_Id { get; set; }
        public string EMP_CallNo { get; set; }
        public string EMP_FirstName { get; set; }
        public string EMP_LastName { get; set; }
        public int VHC_Id { get; set; }
        public string VHC_Number { get; set; }
        public string VHC_Name { get; set; }
        public int SUP_Id { get; set; }
        public string SUP_Code { get; set; }
        public string SUP_Name { get; set; }
        public int SCO_Id { get; set; }
        public string SCO_Code { get; set; }
        public string SCO_Name { get; set; }
        public string STS_Name { get; set; }
        /// <summary>
        /// These are the only bool properties in the class. They are read with CheckForNullBool
        /// rather than the integer or string helpers, and the parameterless constructor leaves both
        /// of them false.
        /// </summary>
        public bool SHI_Dispatch { get; set; }
        public bool SHI_NotToBeCredited { get; set; }
        public string ROT_Code { get; set; }
        public string TRA_Name { get; set; }

        /// <summary>
        /// Leaves ints and decimals at zero, DateTimes at DateTime.MinValue, bools at false and
        /// strings at null for setter-based filling.
        /// </summary>
        public Shipment()
        {
        }

        /// <summary>
        /// A single missing column among the many joined ones makes the DataRow indexer throw
        /// ArgumentException, so the feeding query must supply every key listed here.
        /// </summary>
        public Shipment(DataRow dr)
        {
            this.SHI_Id = Util.CheckForNullInteger(dr["SHI_Id"]);
            this.SHI_DEL_Id = Util.CheckForNullInteger(dr["SHI_DEL_Id"]);
            this.SHI_DEL_Id_Consignment = Util.CheckForNullInteger(dr["SHI_DEL_Id_Consignment"]);
            this.DEL_OrderDate = Util.CheckForNullDate(dr["DEL_OrderDate"]);
            this.SHI_ShipmentDate = Util.CheckForNullDate(dr["SHI_ShipmentDate"]);
            this.REG_Id = Util.CheckForNullInteger(dr["REG_Id"]);
            this.REG_Name = Util.CheckForNullString(dr["REG_Name"]);
            this.SHI_STY_Id = Util.CheckForNullInteger(dr["SHI_STY_Id"]);
            this.SHI_Order = Util.CheckForNullInteger(dr["SHI_Order"]);
            this.SHI_ADR_Id_From = Util.CheckForNullInteger(dr["SHI_ADR_Id_From"]);
            this.SHI_ADR_Id_To = Util.CheckForNullInteger(dr["SHI_ADR_Id_To"]);
            this.SHI_CalculatedDistanceKM = Util.CheckForNullDecimal(dr["SHI_CalculatedDistanceKM"]);
            this.SHI_SharingFactor = Util.CheckForNullDecimal(dr["SHI_SharingFactor"]);
            this.SHI_EmissionEstimate = Util.CheckForNullDecimal(dr["SHI_EmissionEstimate"]);
            this.SHI_CalculatedEmissionEstimate = Util.CheckForNullDecimal(dr["SHI_CalculatedEmissionEstimate"]);
            this.SHI_EarliestPickupDateTime = Util.CheckForNullDate(dr["SHI_EarliestPickupDateTime"]);
            this.SHI_LatestPickupDateTime = Util.CheckForNullDate(dr["SHI_LatestPickupDateTime"]);
            this.SHI_EarliestDeliveryDateTime = Util.CheckForNullDate(dr["SHI_EarliestDeliveryDateTime"]);
            this.SHI_LatestDeliveryDateTime = Util.CheckForNullDate(dr["SHI_LatestDeliveryDateTime"]);
            this.SHI_LogPickupTime = Util.CheckForNullDate(dr["SHI_LogPickupTime"]);
            this.SHI_LogDeliveryTime = Util.CheckForNullDate(dr["SHI_LogDeliveryTime"]);
            this.SHI_Income = Util.CheckForNullDecimal(dr["SHI_Income"]);
            this.SHI_InternalIndirectIncome = Util.CheckForNullDecimal(dr["SHI_InternalIndirectIncome"]);
            this.SHI_IndirectIncome = Util.CheckForNullDecimal(dr["SHI_IndirectIncome"]);
            this.SHI_ResourceValue = Util.CheckForNullDecimal(dr["SHI_ResourceValue"]);
            this.SHI_InternalIndirectResourceValue = Util.CheckForNullDecimal(dr["SHI_InternalIndirectResourceValue"]);
            this.SHI_Cost = Util.CheckForNullDecimal(dr["SHI_Cost"]);
            this.SHI_InternalIndirectCost = Util.CheckForNullDecimal(dr["SHI_InternalIndirectCost"]);
            this.SHI_IndirectCost = Util.CheckForNullDecimal(dr["SHI_IndirectCost"]);
            this.SHI_ManualPrice = Util.CheckForNullDecimal(dr["SHI_ManualPrice"]);
            this.EMP_Id = Util.CheckForNullInteger(dr["EMP_Id"]);
            this.EMP_CallNo = Util.CheckForNullString(dr["EMP_CallNo"]);
            this.EMP_FirstName = Util.CheckForNullString(dr["EMP_FirstName"]);
            this.EMP_LastName = Util.CheckForNullString(dr["EMP_LastName"]);
            this.VHC_Id = Util.CheckForNullInteger(dr["VHC_Id"]);
            this.VHC_Number = Util.CheckForNullString(dr["VHC_Number"]);
            this.VHC_Name = Util.CheckForNullString(dr["VHC_Name"]);
            this.SUP_Id = Util.CheckForNullInteger(dr["SUP_Id"]);
            this.SUP_Code = Util.CheckForNullString(dr["SUP_Code"]);
            this.SUP_Name = Util.CheckForNullString(dr["SUP_Name"]);
            this.SCO_Id = Util.CheckForNullInteger(dr["SCO_Id"]);
            this.SCO_Code = Util.CheckForNullString(dr["SCO_Code"]);
            this.SCO_Name = Util.CheckForNullString(dr["SCO_Name"]);
            this.STS_Name = Util.CheckForNullString(dr["STS_Name"]);
            this.SHI_Dispatch = Util.CheckForNullBool(dr["SHI_Dispatch"]);
            this.SHI_NotToBeCredited = Util.CheckForNullBool(dr["SHI_NotToBeCredited"]);
            this.ROT_Code = Util.CheckForNullString(dr["ROT_Code"]);
            this.TRA_Name = Util.CheckForNullString(dr["TRA_Name"]);
        }
    }
}
