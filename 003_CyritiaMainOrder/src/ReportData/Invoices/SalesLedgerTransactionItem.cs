/*
 * Wraps one sales ledger transaction item model for the invoice report. It exposes the model's
 * fields read-only and resolves the first economic unit through the cache. The constructor does
 * not set the Header field, so the caller assigns it.
 */
using NodaTime;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.ReportData.Invoices;

public class SalesLedgerTransactionItem
{
    protected readonly ICache _cache;
    private readonly Model.ReportData.Invoices.SalesLedgerTransactionItem _model;
    /// <summary>
    /// Public field left null by the constructor, so it stays unset until a caller assigns it.
    /// </summary>
    public Header Header;
    public int OFF_Id => _model.OFF_Id;
    public int SLI_Id => _model.SLI_Id;
    public int SLI_SLT_Id => _model.SLI_SLT_Id;
    public int SLI_SIT_Id => _model.SLI_SIT_Id;
    public int SLI_ACC_Id => _model.SLI_ACC_Id;
    public int? SLI_TAX_Id => _model.SLI_TAX_Id;
    public int? SLI_REG_Id => _model.SLI_REG_Id;
    public int? SLI_EU1_Id => _model.SLI_EU1_Id;
    public int? SLI_EU2_Id => _model.SLI_EU2_Id;
    public int? SLI_EU3_Id => _model.SLI_EU3_Id;
    public int? SLI_EU4_Id => _model.SLI_EU4_Id;
    public int? SLI_EU5_Id => _model.SLI_EU5_Id;
    public int? SLI_INH_Id => _model.SLI_INH_Id;
    public int? SLI_POC_Id => _model.SLI_POC_Id;
    public int? SLI_SBI_Id => _model.SLI_SBI_Id;
    public int? SLI_REC_Id => _model.SLI_REC_Id;
    public int? SLI_OFF_Id_Content => _model.SLI_OFF_Id_Content;
    public int? SLI_DEL_Id => _model.SLI_DEL_Id;
    public int? SLI_SHI_Id => _model.SLI_SHI_Id;
    public int? SLI_PAS_Id => _model.SLI_PAS_Id;
    public int? SLI_PEX_Id => _model.SLI_PEX_Id;
    public int? SLI_DEX_Id => _model.SLI_DEX_Id;
    public int? SLI_PIT_Id => _model.SLI_PIT_Id;
    public int? SLI_DEL_Id_Consignment => _model.SLI_DEL_Id_Consignment;
    public int? SLI_SBA_Id => _model.SLI_SBA_Id;
    public int? SLI_CUR_Id_Customer => _model.SLI_CUR_Id_Customer;
    /// <summary>
    /// Debit and credit come straight from the model as separate values; the customer-side pair is
    /// nullable and is not derived from them here.
    /// </summary>
    public decimal SLI_Debet => _model.SLI_Debet;
    public decimal SLI_Credit => _model.SLI_Credit;
    public decimal? SLI_Debet_Customer => _model.SLI_Debet_Customer;
    public decimal? SLI_Credit_Customer => _model.SLI_Credit_Customer;
    public string? SLI_Comment => _model.SLI_Comment;
    public LocalDate SLT_Date => _model.SLT_Date;
    public string? ConsignmentFreightBill => _model.ConsignmentFreightBill;
    public string? ConsignmentMonth => _model.ConsignmentMonth;
    public string? OrderDateMonth => _model.OrderDateMonth;
    /// <summary>
    /// Queries the cache on every read, using OFF_Id and SLI_EU1_Id. When SLI_EU1_Id is null, it
    /// returns null without touching the cache.
    /// </summary>
    public EconomicUnit1? EconomicUnit1
    {
        get
        {
            if (SLI_EU1_Id.HasValue)
            {
                return _cache.EconomicUnit1s.GetSingle(OFF_Id, SLI_EU1_Id.Value, true);
            }
            return default;
        }
    }
    /// <summary>
    /// Null when EconomicUnit1 is null, through null-conditional access.
    /// </summary>
    public string? EU1_Name => EconomicUnit1?.Name;

    public SalesLedgerTransactionItem(ICache cache, Model.ReportData.Invoices.SalesLedgerTransactionItem model)
    {
        _cache = cache;
        _model = model;
    }
}
