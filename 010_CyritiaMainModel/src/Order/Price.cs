/*
 * Holds one price row for an order and fills it from an ADO.NET DataRow whose column names match
 * the property names. Load reads the key and reference ids, then three parallel groups of amounts
 * (Pricelist, Standard, Customer), and finally calls SetOriginalValues<Price>() from the base
 * class. Columns read with a plain cast must be non-null and hold exactly the boxed CLR type,
 * while the rest go through Util helpers. The typed related-object properties are never filled by
 * Load and stay null until other code sets them.
 */
using System.Data;
using NodaTime;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Order;

public class Price : OrderModelBase
{
    /// <summary>
    /// Maps the base class's Id onto PRI_Id, so code working through OrderModelBase reads and
    /// writes the same key that Load takes from the PRI_Id column.
    /// </summary>
    public override int Id {
        get => PRI_Id;
        set => PRI_Id = value;
    }
    public int PRI_Id { get; set; }
    public int PRI_PTY_Id { get; set; }
    public int PRI_PLI_Id { get; set; }
    public int PRI_DEL_Id { get; set; }
    public int PRI_ADR_Id { get; set; }
    public int PRI_HUB_Id { get; set; }
    public int PRI_SHI_Id { get; set; }
    public int PRI_PAS_Id { get; set; }
    public int PRI_PEX_Id { get; set; }
    public int PRI_DEX_Id { get; set; }
    public int PRI_PIT_Id { get; set; }
    public int PRI_DPR_Id { get; set; }
    public int PRI_DCO_Id { get; set; }
    public int PRI_RPU_Id { get; set; }
    public int PRI_INR_Id { get; set; }
    public int PRI_RRO_Id { get; set; }
    public int PRI_SBR_OFF_Id { get; set; }
    public int PRI_SBR_Id { get; set; }
    public int PRI_RCU_Id { get; set; }
    public int PRI_PCC_Id { get; set; }
    public int PRI_PMO_Id { get; set; }
    public int PRI_PPT_Id { get; set; }
    public int PRI_USR_Id { get; set; }
    /// <summary>
    /// Three currency ids whose suffixes match the three amount groups below; Load requires all
    /// three columns to hold an int.
    /// </summary>
    public int PRI_CUR_Id_Pricelist { get; set; }
    public int PRI_CUR_Id_Standard { get; set; }
    public int PRI_CUR_Id_Customer { get; set; }
    public int PRI_TAX_Id { get; set; }
    public int PRI_RPC_Id { get; set; }
    public string? PRI_UnitName { get; set; }
    public decimal? PRI_UnitQuantity { get; set; }
    public decimal PRI_PFactorOffTime { get; set; }
    public decimal PRI_FuelExtraRate { get; set; }
    public decimal PRI_CurrencyExtraRate { get; set; }
    public decimal PRI_TaxRate { get; set; }
    /// <summary>
    /// Each of the three groups has this shape: unit price and unit resource price are nullable and
    /// read through Util.CheckForNullableDecimal, while the other six amounts are unboxed directly
    /// and so need a decimal in every row.
    /// </summary>
    public decimal? PRI_UnitPrice_Pricelist { get; set; }
    public decimal PRI_Price_Pricelist { get; set; }
    public decimal PRI_Tax_Pricelist { get; set; }
    public decimal PRI_Charity_Pricelist { get; set; }
    public decimal PRI_KickBack_Pricelist { get; set; }
    public decimal PRI_Discount_Pricelist { get; set; }
    public decimal? PRI_UnitPriceResource_Pricelist { get; set; }
    public decimal PRI_ResourceValue_Pricelist { get; set; }
    public decimal? PRI_UnitPrice_Standard { get; set; }
    public decimal PRI_Price_Standard { get; set; }
    public decimal PRI_Tax_Standard { get; set; }
    public decimal PRI_Charity_Standard { get; set; }
    public decimal PRI_KickBack_Standard { get; set; }
    public decimal PRI_Discount_Standard { get; set; }
    public decimal? PRI_UnitPriceResource_Standard { get; set; }
    public decimal PRI_ResourceValue_Standard { get; set; }
    public decimal? PRI_UnitPrice_Customer { get; set; }
    public decimal PRI_Price_Customer { get; set; }
    public decimal PRI_Tax_Customer { get; set; }
    public decimal PRI_Charity_Customer { get; set; }
    public decimal PRI_KickBack_Customer { get; set; }
    public decimal PRI_Discount_Customer { get; set; }
    public decimal? PRI_UnitPriceResource_Customer { get; set; }
    public decimal PRI_ResourceValue_Customer { get; set; }
    public DateTime PRI_CreateDate { get; set; }
    public LocalDate PRI_CurrencyDate { get; set; }
    public bool PRI_NoFuelExtra { get; set; }
    public bool PRI_NoCurrencyExtra { get; set; }

    /// <summary>
    /// Load never assigns these; they start null and must be attached by other code before use.
    /// </summary>
    public Address? Address { get; set; }
    public Shipment? Shipment { get; set; }
    public PriceAddService? AddService { get; set; }
    public PriceExpense? Expense { get; set; }
    public DirectExpense? DirectExpense { get; set; }
    public PriceItem? PriceItem { get; set; }
    public DeliveryDeliveryProduct? DeliveryProduct { get; set; }
    public ResourceCreditingUnit? ResourceCreditingUnit { get; set; }

    /// <summary>
    /// Copies one result row into this object. Every column named here must exist in the row's
    /// table, or the DataRow indexer throws ArgumentException. A direct cast such as (int)dr[...]
    /// unboxes, so DBNull or a value boxed as another type, say a long or a double, throws
    /// InvalidCastException; the remaining columns are passed through Util helpers instead.
    /// </summary>
    public void Load(DataRow dr) {
        // OFF_Id is not declared in Price, so it is inherited; it is read like the other required
        // columns.
        OFF_Id = (int)dr["OFF_Id"];
        PRI_Id = (int)dr["PRI_Id"];
        PRI_PTY_Id = (int)dr["PRI_PTY_Id"];
        PRI_PLI_Id = (int)dr["PRI_PLI_Id"];
        PRI_DEL_Id = (int)dr["PRI_DEL_Id"];
        // The reference ids are mixed: PRI_ADR_Id through PRI_PCC_Id, plus PRI_USR_Id, go through
        // Util.CheckForNullInteger into a non-nullable int, while PRI_PMO_Id, PRI_PPT_Id, the
        // three currency ids, PRI_TAX_Id and PRI_RPC_Id are cast and must be present.
        PRI_ADR_Id = Util.CheckForNullInteger(dr["PRI_ADR_Id"]);
        PRI_HUB_Id = Util.CheckForNullInteger(dr["PRI_HUB_Id"]);
        PRI_SHI_Id = Util.CheckForNullInteger(dr["PRI_SHI_Id"]);
        PRI_PAS_Id = Util.CheckForNullInteger(dr["PRI_PAS_Id"]);
        PRI_PEX_Id = Util.CheckForNullInteger(dr["PRI_PEX_Id"]);
        PRI_DEX_Id = Util.CheckForNullInteger(dr["PRI_DEX_Id"]);
        PRI_PIT_Id = Util.CheckForNullInteger(dr["PRI_PIT_Id"]);
        PRI_DPR_Id = Util.CheckForNullInteger(dr["PRI_DPR_Id"]);
        PRI_DCO_Id = Util.CheckForNullInteger(dr["PRI_DCO_Id"]);
        PRI_RPU_Id = Util.CheckForNullInteger(dr["PRI_RPU_Id"]);
        PRI_INR_Id = Util.CheckForNullInteger(dr["PRI_INR_Id"]);
        PRI_RRO_Id = Util.CheckForNullInteger(dr["PRI_RRO_Id"]);
        PRI_SBR_OFF_Id = Util.CheckForNullInteger(dr["PRI_SBR_OFF_Id"]);
        PRI_SBR_Id = Util.CheckForNullInteger(dr["PRI_SBR_Id"]);
        PRI_RCU_Id = Util.CheckForNullInteger(dr["PRI_RCU_Id"]);
        PRI_PCC_Id = Util.CheckForNullInteger(dr["PRI_PCC_Id"]);
        PRI_PMO_Id = (int)dr["PRI_PMO_Id"];
        PRI_PPT_Id = (int)dr["PRI_PPT_Id"];
        PRI_USR_Id = Util.CheckForNullInteger(dr["PRI_USR_Id"]);
        PRI_CUR_Id_Pricelist = (int)dr["PRI_CUR_Id_Pricelist"];
        PRI_CUR_Id_Standard = (int)dr["PRI_CUR_Id_Standard"];
        PRI_CUR_Id_Customer = (int)dr["PRI_CUR_Id_Customer"];
        PRI_TAX_Id = (int)dr["PRI_TAX_Id"];
        PRI_RPC_Id = (int)dr["PRI_RPC_Id"];
        // The unit name and quantity are the only unit fields read through nullable helpers; the
        // four rate fields that follow are required decimals.
        PRI_UnitName = Util.CheckForNullableString(dr["PRI_UnitName"]);
        PRI_UnitQuantity = Util.CheckForNullableDecimal(dr["PRI_UnitQuantity"]);
        PRI_PFactorOffTime = (decimal)dr["PRI_PFactorOffTime"];
        PRI_FuelExtraRate = (decimal)dr["PRI_FuelExtraRate"];
        PRI_CurrencyExtraRate = (decimal)dr["PRI_CurrencyExtraRate"];
        PRI_TaxRate = (decimal)dr["PRI_TaxRate"];
        PRI_UnitPrice_Pricelist = Util.CheckForNullableDecimal(dr["PRI_UnitPrice_Pricelist"]);
        PRI_Price_Pricelist = (decimal)dr["PRI_Price_Pricelist"];
        PRI_Tax_Pricelist = (decimal)dr["PRI_Tax_Pricelist"];
        PRI_Charity_Pricelist = (decimal)dr["PRI_Charity_Pricelist"];
        PRI_KickBack_Pricelist = (decimal)dr["PRI_KickBack_Pricelist"];
        PRI_Discount_Pricelist = (decimal)dr["PRI_Discount_Pricelist"];
        PRI_UnitPriceResource_Pricelist = Util.CheckForNullableDecimal(dr["PRI_UnitPriceResource_Pricelist"]);
        PRI_ResourceValue_Pricelist = (decimal)dr["PRI_ResourceValue_Pricelist"];
        PRI_UnitPrice_Standard = Util.CheckForNullableDecimal(dr["PRI_UnitPrice_Standard"]);
        PRI_Price_Standard = (decimal)dr["PRI_Price_Standard"];
        PRI_Tax_Standard = (decimal)dr["PRI_Tax_Standard"];
        PRI_Charity_Standard = (decimal)dr["PRI_Charity_Standard"];
        PRI_KickBack_Standard = (decimal)dr["PRI_KickBack_Standard"];
        PRI_Discount_Standard = (decimal)dr["PRI_Discount_Standard"];
        PRI_UnitPriceResource_Standard = Util.CheckForNullableDecimal(dr["PRI_UnitPriceResource_Standard"]);
        PRI_ResourceValue_Standard = (decimal)dr["PRI_ResourceValue_Standard"];
        PRI_UnitPrice_Customer = Util.CheckForNullableDecimal(dr["PRI_UnitPrice_Customer"]);
        PRI_Price_Customer = (decimal)dr["PRI_Price_Customer"];
        PRI_Tax_Customer = (decimal)dr["PRI_Tax_Customer"];
        PRI_Charity_Customer = (decimal)dr["PRI_Charity_Customer"];
        PRI_KickBack_Customer = (decimal)dr["PRI_KickBack_Customer"];
        PRI_Discount_Customer = (decimal)dr["PRI_Discount_Customer"];
        PRI_UnitPriceResource_Customer = Util.CheckForNullableDecimal(dr["PRI_UnitPriceResource_Customer"]);
        PRI_ResourceValue_Customer = (decimal)dr["PRI_ResourceValue_Customer"];
        PRI_CreateDate = (DateTime)dr["PRI_CreateDate"];
        // PRI_CurrencyDate is a NodaTime LocalDate rather than a DateTime, so it goes through
        // Util.CheckForNullLocalDate instead of being unboxed like PRI_CreateDate.
        PRI_CurrencyDate = Util.CheckForNullLocalDate(dr["PRI_CurrencyDate"]);
        PRI_NoFuelExtra = (bool)dr["PRI_NoFuelExtra"];
        PRI_NoCurrencyExtra = (bool)dr["PRI_NoCurrencyExtra"];
        // Called once every column is copied in; new columns should be assigned above this call so
        // they are in place before it runs.
        SetOriginalValues<Price>();
    }
}
