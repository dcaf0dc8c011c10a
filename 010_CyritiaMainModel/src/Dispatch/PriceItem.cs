/*
 * Models a priced line item together with PCC_-prefixed code fields, all filled from one DataRow
 * by Load. The constructor sets the nine string fields to empty, and Load then overwrites them
 * with direct casts. Prices, quantities, discounts and kick-backs are nullable decimals, so an
 * absent amount can be kept apart from zero.
 */
using System;
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Dispatch;

[Serializable]
public class PriceItem : ModelBase
{
    public int PIT_Id { get; set; }
    public int PIT_DEL_Id { get; set; }
    public int PIT_PCC_Id { get; set; }
    public int PIT_MAS_Id { get; set; }
    public string PIT_Descr { get; set; }
    public string PIT_ExtraId1 { get; set; }
    public string PIT_ExtraId2 { get; set; }
    public string PIT_ExtraId3 { get; set; }
    public string PIT_ExtraId4 { get; set; }
    public string PIT_ExtraId5 { get; set; }
    public string PIT_ExtraId6 { get; set; }
    public string PIT_ExtraId7 { get; set; }
    public string PIT_ExtraId8 { get; set; }
    public decimal? PIT_Quantity { get; set; }
    public decimal? PIT_Unit1Quantity { get; set; }
    public decimal? PIT_Unit2Quantity { get; set; }
    public int PIT_PCU_Id_Unit1 { get; set; }
    public int PIT_PCU_Id_Unit2 { get; set; }
    public decimal? PIT_UnitPrice { get; set; }
    public decimal? PIT_UnitPriceResource { get; set; }
    public decimal? PIT_FixedPrice { get; set; }
    public decimal? PIT_FixedPriceResource { get; set; }
    public decimal? PIT_DiscountFactor { get; set; }
    public decimal? PIT_DiscountAmount { get; set; }
    public decimal? PIT_KickBackFactor { get; set; }
    public decimal? PIT_KickBackAmount { get; set; }
    public string PCC_Code { get; set; }
    public string PCC_Name { get; set; }
    public bool PCC_AvailableInMobileDevice { get; set; }
    public bool PCC_TollFee { get; set; }

    public PriceItem()
    {
        PIT_Descr = string.Empty;
        PIT_ExtraId1 = string.Empty;
        PIT_ExtraId2 = string.Empty;
        PIT_ExtraId3 = string.Empty;
        PIT_ExtraId4 = string.Empty;
        PIT_ExtraId5 = string.Empty;
        PIT_ExtraId6 = string.Empty;
        PIT_ExtraId7 = string.Empty;
        PIT_ExtraId8 = string.Empty;
    }

    public static void LoadAsSearchResult(DataRow dr)
    {
    }

    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
        OFF_Id = (int) dr["OFF_Id"];
        // PIT_Id, PIT_PCC_Id, the strings and the PCC_ fields are cast directly and throw
        // InvalidCastException on DBNull. PIT_DEL_Id and PIT_MAS_Id go through the null-check
        // helper instead.
        PIT_Id = (int) dr["PIT_Id"];
        PIT_DEL_Id = Util.CheckForNullInteger(dr["PIT_DEL_Id"]);
        PIT_PCC_Id = (int) dr["PIT_PCC_Id"];
        PIT_MAS_Id = Util.CheckForNullInteger(dr["PIT_MAS_Id"]);
        PIT_Descr = (string) dr["PIT_Descr"];
        // All eight extra ids are read the same way. A DBNull in any of them aborts the load, and
        // fields assigned before it keep their new values.
        PIT_ExtraId1 = (string) dr["PIT_ExtraId1"];
        PIT_ExtraId2 = (string) dr["PIT_ExtraId2"];
        PIT_ExtraId3 = (string) dr["PIT_ExtraId3"];
        PIT_ExtraId4 = (string) dr["PIT_ExtraId4"];
        PIT_ExtraId5 = (string) dr["PIT_ExtraId5"];
        PIT_ExtraId6 = (string) dr["PIT_ExtraId6"];
        PIT_ExtraId7 = (string) dr["PIT_ExtraId7"];
        PIT_ExtraId8 = (string) dr["PIT_ExtraId8"];
        // Each quantity and price goes into a decimal? property, which can represent a missing
        // amount separately from 0.
        PIT_Quantity = Util.CheckForNullableDecimal(dr["PIT_Quantity"]);
        PIT_Unit1Quantity = Util.CheckForNullableDecimal(dr["PIT_Unit1Quantity"]);
        PIT_Unit2Quantity = Util.CheckForNullableDecimal(dr["PIT_Unit2Quantity"]);
        // Both unit ids use the non-nullable integer helper, even though the matching quantities
        // are nullable.
        PIT_PCU_Id_Unit1 = Util.CheckForNullInteger(dr["PIT_PCU_Id_Unit1"]);
        PIT_PCU_Id_Unit2 = Util.CheckForNullInteger(dr["PIT_PCU_Id_Unit2"]);
        PIT_UnitPrice = Util.CheckForNullableDecimal(dr["PIT_UnitPrice"]);
        PIT_UnitPriceResource = Util.CheckForNullableDecimal(dr["PIT_UnitPriceResource"]);
        PIT_FixedPrice = Util.CheckForNullableDecimal(dr["PIT_FixedPrice"]);
        PIT_FixedPriceResource = Util.CheckForNullableDecimal(dr["PIT_FixedPriceResource"]);
        PIT_DiscountFactor = Util.CheckForNullableDecimal(dr["PIT_DiscountFactor"]);
        PIT_DiscountAmount = Util.CheckForNullableDecimal(dr["PIT_DiscountAmount"]);
        PIT_KickBackFactor = Util.CheckForNullableDecimal(dr["PIT_KickBackFactor"]);
        PIT_KickBackAmount = Util.CheckForNullableDecimal(dr["PIT_KickBackAmount"]);
        PCC_Code = (string) dr["PCC_Code"];
        PCC_Name = (string) dr["PCC_Name"];
        // These casts require boxed bool values, so an int 1 or 0 in the row would throw
        // InvalidCastException.
        PCC_AvailableInMobileDevice = (bool) dr["PCC_AvailableInMobileDevice"];
        PCC_TollFee = (bool) dr["PCC_TollFee"];
    }
}
