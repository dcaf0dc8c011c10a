/*
 * Holds one currency's settings and a list of its rates, filled from a DataRow. Load first runs
 * LoadAsSearchResult for the shared columns, then reads the formatting and rounding columns, so a
 * full row needs every column that both methods read. The constructor gives an unloaded currency
 * usable defaults: empty strings, 100 subunits, 0.01 for each lowest unit, and active.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text.Json.Serialization;
using Cyritia.Main.Utility;
using Cyritia.Main.AdjustedTime;

namespace Cyritia.Main.Model;

public class Currency : ModelBase
{
    /// <summary>
    /// The constructor sets this to an empty list, and neither load method fills it.
    /// </summary>
    public List<CurrencyRate> _rates;

    public int CUR_Id { get; set; }
    public int CUR_Order { get; set; }
    public string CUR_Code { get; set; }
    public string CUR_Name { get; set; }
    public string CUR_ExternalCode { get; set; }
    public int CUR_NumberOfDecimalsPrice { get; set; }
    public int CUR_NumberOfDecimalsTax { get; set; }
    /// <summary>
    /// JsonIgnoreCondition.Never keeps this property in serialized JSON even when serializer
    /// options drop default values; the same holds for the three lowest-unit amounts.
    /// </summary>
    [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
    public int CUR_Subunit { get; set; }
    public string CUR_Symbol { get; set; }
    public bool CUR_SymbolBeforeValue { get; set; }
    [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
    public decimal CUR_LowestUnitPrice { get; set; }
    [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
    public decimal CUR_LowestUnitInvoice { get; set; }
    [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
    public decimal CUR_LowestUnitSupplierBill { get; set; }
    /// <summary>
    /// Stored in the inherited IsActive, so setting either one changes both.
    /// </summary>
    public bool CUR_Active { get => IsActive; set => IsActive = value; }

    public Currency()
    {
        CUR_Code = string.Empty;
        CUR_Name = string.Empty;
        CUR_ExternalCode = string.Empty;
        CUR_Symbol = string.Empty;
        CUR_Subunit = 100;
        CUR_LowestUnitPrice = 0.01M;
        CUR_LowestUnitInvoice = 0.01M;
        CUR_LowestUnitSupplierBill = 0.01M;
        CUR_Active = true;
        _rates = new List<CurrencyRate>();
    }

    public void LoadAsSearchResult(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        CUR_Id = (int)dr["CUR_Id"];
        CUR_Order = (int)dr["CUR_Order"];
        CUR_Active = (bool)dr["CUR_Active"];
        CUR_Name = (string)dr["CUR_Name"];
        CUR_Code = (string)dr["CUR_Code"];
        // Convert.ToBoolean also accepts a non-bool column value such as a number, unlike the
        // direct casts above, which throw InvalidCastException on DBNull or on another type.
        IsDefault = Convert.ToBoolean(dr["CUR_Default"]);
    }

    public void Load(DataRow dr)
    {
        LoadAsSearchResult(dr);
        CUR_ExternalCode = (string)dr["CUR_ExternalCode"];
        CUR_NumberOfDecimalsPrice = (int)dr["CUR_NumberOfDecimalsPrice"];
        CUR_NumberOfDecimalsTax = (int)dr["CUR_NumberOfDecimalsTax"];
        CUR_Subunit = (int)dr["CUR_Subunit"];
        CUR_Symbol = (string)dr["CUR_Symbol"];
        CUR_SymbolBeforeValue = (bool)dr["CUR_SymbolBeforeValue"];
        CUR_LowestUnitPrice = (decimal)dr["CUR_LowestUnitPrice"];
        CUR_LowestUnitInvoice = (decimal)dr["CUR_LowestUnitInvoice"];
        CUR_LowestUnitSupplierBill = (decimal)dr["CUR_LowestUnitSupplierBill"];
    }
}
