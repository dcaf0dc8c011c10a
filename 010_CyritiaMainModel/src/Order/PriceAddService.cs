/*
 * Holds one added-service row for an order and fills it from a DataRow whose column names match
 * the properties. A new instance starts with an empty description and a creation time from
 * Time.Now; Load overwrites both from the row and then calls SetOriginalValues<PriceAddService>().
 * Shipment, PAS_PriceString and PAT_Name are not read by Load and keep their defaults unless other
 * code sets them.
 */
using System.Data;
using Cyritia.Main.AdjustedTime;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Order;

public class PriceAddService : OrderModelBase
{
    public override int Id {
        get => PAS_Id;
        set => PAS_Id = value;
    }
    public int PAS_Id { get; set; }
    public int PAS_PAS_Id_Combination { get; set; }
    public int PAS_DEL_Id { get; set; }
    public int PAS_SHI_Id { get; set; }
    public int PAS_PAT_Id { get; set; }
    public int PAS_USR_Id { get; set; }
    public int PAS_DIS_Id { get; set; }
    public string PAS_Descr { get; set; }
    public decimal PAS_Quantity { get; set; }
    public decimal PAS_PFactorOffTime { get; set; }
    /// <summary>
    /// The manual prices and the three flags below are nullable and read through Util helpers,
    /// unlike PAS_Quantity and PAS_PFactorOffTime, which are unboxed and need a decimal in every
    /// row.
    /// </summary>
    public decimal? PAS_ManualPrice { get; set; }
    public decimal? PAS_ManualPriceResource { get; set; }
    public DateTime PAS_CreateDate { get; set; } = Time.Now;
    public bool? PAS_NoFuelExtra { get; set; }
    public bool? PAS_NoCurrencyExtra { get; set; }
    public bool? PAS_ExemptFromDiscount { get; set; }

    public Shipment? Shipment { get; set; }
    public string? PAS_PriceString { get; set; }
    public string? PAT_Name { get; set; }

    /// <summary>
    /// Gives the non-nullable PAS_Descr a value on a fresh instance, before any Load call.
    /// </summary>
    public PriceAddService() {
        PAS_Descr = "";
    }

    public void Load(DataRow dr) {
        OFF_Id = (int)dr["OFF_Id"];
        PAS_Id = (int)dr["PAS_Id"];
        PAS_PAS_Id_Combination = Util.CheckForNullInteger(dr["PAS_PAS_Id_Combination"]);
        PAS_DEL_Id = (int)dr["PAS_DEL_Id"];
        PAS_SHI_Id = (int)dr["PAS_SHI_Id"];
        PAS_PAT_Id = (int)dr["PAS_PAT_Id"];
        PAS_USR_Id = Util.CheckForNullInteger(dr["PAS_USR_Id"]);
        PAS_DIS_Id = (int)dr["PAS_DIS_Id"];
        PAS_Descr = (string)dr["PAS_Descr"];
        PAS_Quantity = (decimal)dr["PAS_Quantity"];
        PAS_PFactorOffTime = (decimal)dr["PAS_PFactorOffTime"];
        PAS_ManualPrice = Util.CheckForNullableDecimal(dr["PAS_ManualPrice"]);
        PAS_ManualPriceResource = Util.CheckForNullableDecimal(dr["PAS_ManualPriceResource"]);
        PAS_CreateDate = (DateTime)dr["PAS_CreateDate"];
        PAS_NoFuelExtra = Util.CheckForNullableBool(dr["PAS_NoFuelExtra"]);
        PAS_NoCurrencyExtra = Util.CheckForNullableBool(dr["PAS_NoCurrencyExtra"]);
        PAS_ExemptFromDiscount = Util.CheckForNullableBool(dr["PAS_ExemptFromDiscount"]);

        SetOriginalValues<PriceAddService>();
    }
}
