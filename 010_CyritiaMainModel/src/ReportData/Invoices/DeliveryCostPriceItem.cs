/*
 * Holds one price-item row of a delivery's cost, copied out of a DataRow whose columns mix PIT_
 * item values with PCC_, PRG_, vehicle, employee and ledger columns. The DataRow constructor runs
 * Load once. The parameterless constructor leaves every property at its default for callers that
 * fill it themselves. Load reads a fixed list of column names, so the row must carry all of them
 * or the DataRow indexer throws ArgumentException.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.ReportData.Invoices;

public class DeliveryCostPriceItem
{
    public int OFF_Id { get; set; }
    public int PIT_Id { get; set; }
    public int PIT_PIT_Id { get; set; }
    public int PIT_PIY_Id { get; set; }
    /// <summary>
    /// Filled from the column named DEL_Id, not PIT_DEL_Id, so the source query must expose the
    /// delivery id under that name.
    /// </summary>
    public int PIT_DEL_Id { get; set; }
    public int PIT_PCC_Id { get; set; }
    public int PIT_PCC_Id_MainItem { get; set; }
    /// <summary>
    /// Declared nullable, but Load fills it through the same helper that fills the non-nullable int
    /// properties above, so whether Load can ever leave it null depends on that helper.
    /// </summary>
    public int? PIT_TAX_Id { get; set; }
    public int? PIT_CUR_Id { get; set; }
    /// <summary>
    /// Nullable enum: Load sets it to null only when the column holds DBNull.
    /// </summary>
    public Tables.RPC_ResourcePriceCopyMode? PIT_RPC_Id { get; set; }
    public int? PIT_PAG_Id { get; set; }
    public int PIT_USR_Id { get; set; }
    public int? PIT_RPS_Id { get; set; }
    public int? PIT_MAS_Id { get; set; }
    public int? PIT_PRG_Id { get; set; }
    public int? PIT_PCU_Id_Unit1 { get; set; }
    public int? PIT_PCU_Id_Unit2 { get; set; }
    public int? PIT_DEO_Id { get; set; }
    public string PIT_UnitName1 { get; set; }
    public string PIT_UnitName2 { get; set; }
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
    public decimal? PIT_UnitPrice { get; set; }
    public decimal? PIT_UnitPriceResource { get; set; }
    public decimal? PIT_FixedPrice { get; set; }
    public decimal? PIT_FixedPriceResource { get; set; }
    public decimal? PIT_ContractorExpectedCost { get; set; }
    /// <summary>
    /// Unlike the quantities and prices above, the discount and kickback values are non-nullable,
    /// yet Load still reads them through the decimal null-check helper.
    /// </summary>
    public decimal PIT_DiscountFactor { get; set; }
    public decimal PIT_DiscountAmount { get; set; }
    public decimal PIT_KickBackFactor { get; set; }
    public decimal PIT_KickBackAmount { get; set; }
    public bool PIT_NoFuelExtra { get; set; }
    public bool PIT_NoCurrencyExtra { get; set; }
    public bool PIT_Automatic { get; set; }
    public string PCC_Code { get; set; }
    public string PCC_Name { get; set; }
    public string PRG_Name { get; set; }
    public string PRG_Code { get; set; }
    public string Resource { get; set; }
    public string VHC_Number { get; set; }
    public string EMP_CallNo { get; set; }
    public string VHT_Name { get; set; }
    public string VHC_RegNo { get; set; }
    public string SCO_LedgerNumber { get; set; }

    /// <summary>
    /// Leaves every property at its default, so the string properties start as null rather than
    /// empty.
    /// </summary>
    public DeliveryCostPriceItem()
    {
    }

    /// <summary>
    /// Builds the item from one DataRow; a missing column or a wrongly typed value makes Load throw
    /// out of the constructor.
    /// </summary>
    public DeliveryCostPriceItem(DataRow dr)
    {
        Load(dr);
    }

    /// <summary>
    /// Private, so values can be loaded only through the DataRow constructor, once per instance.
    /// </summary>
    private void Load(DataRow dr)
    {
        // Direct casts like this one need a non-null value of exactly that boxed type: a DBNull,
        // or for example a long column, throws InvalidCastException.
        OFF_Id = (int)dr["OFF_Id"];
        PIT_Id = (int)dr["PIT_Id"];
        PIT_PIT_Id = Util.CheckForNullInteger(dr["PIT_PIT_Id"]);
        PIT_PIY_Id = Util.CheckForNullInteger(dr["PIT_PIY_Id"]);
        PIT_DEL_Id = (int)dr["DEL_Id"];
        PIT_PCC_Id = (int)dr["PIT_PCC_Id"];
        PIT_PCC_Id_MainItem = Util.CheckForNullInteger(dr["PIT_PCC_Id_MainItem"]);
        PIT_TAX_Id = Util.CheckForNullInteger(dr["PIT_TAX_Id"]);
        PIT_CUR_Id = Util.CheckForNullInteger(dr["PIT_CUR_Id"]);
        // DBNull becomes null; any other value is unboxed straight to the enum, which succeeds
        // only when the column's stored type matches the enum's underlying type.
        PIT_RPC_Id = dr["PIT_RPC_Id"] != DBNull.Value ? (Tables.RPC_ResourcePriceCopyMode)dr["PIT_RPC_Id"] : null;
        PIT_PAG_Id = Util.CheckForNullInteger(dr["PIT_PAG_Id"]);
        PIT_USR_Id = (int)dr["PIT_USR_Id"];
        PIT_RPS_Id = Util.CheckForNullInteger(dr["PIT_RPS_Id"]);
        PIT_MAS_Id = Util.CheckForNullInteger(dr["PIT_MAS_Id"]);
        PIT_PRG_Id = Util.CheckForNullInteger(dr["PIT_PRG_Id"]);
        PIT_PCU_Id_Unit1 = Util.CheckForNullInteger(dr["PIT_PCU_Id_Unit1"]);
        PIT_PCU_Id_Unit2 = Util.CheckForNullInteger(dr["PIT_PCU_Id_Unit2"]);
        PIT_DEO_Id = Util.CheckForNullInteger(dr["PIT_DEO_Id"]);
        // ToString turns DBNull into an empty string, so these text properties end up empty rather
        // than null for a null column.
        PIT_UnitName1 = dr["PIT_UnitName1"].ToString();
        PIT_UnitName2 = dr["PIT_UnitName2"].ToString();
        PIT_Descr = dr["PIT_Descr"].ToString();
        PIT_ExtraId1 = dr["PIT_ExtraId1"].ToString();
        PIT_ExtraId2 = dr["PIT_ExtraId2"].ToString();
        PIT_ExtraId3 = dr["PIT_ExtraId3"].ToString();
        PIT_ExtraId4 = dr["PIT_ExtraId4"].ToString();
        PIT_ExtraId5 = dr["PIT_ExtraId5"].ToString();
        PIT_ExtraId6 = dr["PIT_ExtraId6"].ToString();
        PIT_ExtraId7 = dr["PIT_ExtraId7"].ToString();
        PIT_ExtraId8 = dr["PIT_ExtraId8"].ToString();
        PIT_Quantity = Util.CheckForNullDecimal(dr["PIT_Quantity"]);
        PIT_Unit1Quantity = Util.CheckForNullDecimal(dr["PIT_Unit1Quantity"]);
        PIT_Unit2Quantity = Util.CheckForNullDecimal(dr["PIT_Unit2Quantity"]);
        PIT_UnitPrice = Util.CheckForNullDecimal(dr["PIT_UnitPrice"]);
        PIT_UnitPriceResource = Util.CheckForNullDecimal(dr["PIT_UnitPriceResource"]);
        PIT_FixedPrice = Util.CheckForNullDecimal(dr["PIT_FixedPrice"]);
        PIT_FixedPriceResource = Util.CheckForNullDecimal(dr["PIT_FixedPriceResource"]);
        PIT_ContractorExpectedCost = Util.CheckForNullDecimal(dr["PIT_ContractorExpectedCost"]);
        PIT_DiscountFactor = Util.CheckForNullDecimal(dr["PIT_DiscountFactor"]);
        PIT_DiscountAmount = Util.CheckForNullDecimal(dr["PIT_DiscountAmount"]);
        PIT_KickBackFactor = Util.CheckForNullDecimal(dr["PIT_KickBackFactor"]);
        PIT_KickBackAmount = Util.CheckForNullDecimal(dr["PIT_KickBackAmount"]);
        // The three flags are cast directly, so a DBNull in any of them throws.
        PIT_NoFuelExtra = (bool)dr["PIT_NoFuelExtra"];
        PIT_NoCurrencyExtra = (bool)dr["PIT_NoCurrencyExtra"];
        PIT_Automatic = (bool)dr["PIT_Automatic"];
        // Code and name columns use ToString, where DBNull gives an empty string, whereas the
        // columns from Resource onward go through the string null-check helper instead.
        PCC_Code = dr["PCC_Code"].ToString();
        PCC_Name = dr["PCC_Name"].ToString();
        PRG_Name = dr["PRG_Name"].ToString();
        PRG_Code = dr["PRG_Code"].ToString();
        Resource = Util.CheckForNullString(dr["Resource"]);
        VHC_Number = Util.CheckForNullString(dr["VHC_Number"]);
        EMP_CallNo = Util.CheckForNullString(dr["EMP_CallNo"]);
        VHT_Name = Util.CheckForNullString(dr["VHT_Name"]);
        VHC_RegNo = Util.CheckForNullString(dr["VHC_RegNo"]);
        SCO_LedgerNumber = Util.CheckForNullString(dr["SCO_LedgerNumber"]);
    }
}
