/*
 * Holds one summarized sales-ledger accounting row: ids, date and amounts, plus read-only
 * properties that turn ids into lookup objects and names from the injected cache. Each lookup runs
 * again on every property read and is scoped by OFF_Id, so OFF_Id must be set before any resolved
 * property is read. A nullable id that is null or zero resolves to null, and so does its name.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model.Tables;
using NodaTime;

namespace Cyritia.Main.Order.ReportData.Invoices;

public class AccountingRow
{
    /// <summary>
    /// Shared cache for all lookups; the row stores no resolved objects, only ids, so a read always
    /// reflects the cache's current content.
    /// </summary>
    protected readonly ICache _cache;

    public int OFF_Id { get; set; }
    public int SLI_ACC_Id { get; set; }
    public LocalDate SLT_Date { get; set; }
    public int? SLI_REG_Id { get; set; }
    public int? SLI_EU1_Id { get; set; }
    public int? SLI_EU2_Id { get; set; }
    public int? SLI_EU3_Id { get; set; }
    public int? SLI_EU4_Id { get; set; }
    public int? SLI_EU5_Id { get; set; }
    public decimal SLI_Debet { get; set; }
    public decimal SLI_Credit { get; set; }
    public decimal? SLI_Debet_Customer { get; set; }
    public decimal? SLI_Credit_Customer { get; set; }
    public int? SLI_TAX_Id { get; set; }

    public int? SLI_POC_Id { get; set; }
    public int SLI_SIT_Id { get; set; }
    public int? SLI_SBA_Id { get; set; }
    public string SLI_Comment { get; set; }
    public string ConsignmentFreightBill { get; set; }
    public string ConsignmentMonth { get; set; }
    public string OrderDateMonth { get; set; }

    /// <summary>
    /// A null or zero id returns null without touching the cache; otherwise GetSingle is called
    /// with OFF_Id and the id value. The same pattern repeats for units 2 to 5 and for Region.
    /// </summary>
    public EconomicUnit1 EconomicUnit1 { get { if ((SLI_EU1_Id ?? 0) == 0) return null; return _cache.EconomicUnit1s.GetSingle(OFF_Id, SLI_EU1_Id.Value, true); } }
    public string EU1_Name { get { return EconomicUnit1?.Name; } }
    public EconomicUnit2 EconomicUnit2 { get { if ((SLI_EU2_Id ?? 0) == 0) return null; return _cache.EconomicUnit2s.GetSingle(OFF_Id, SLI_EU2_Id.Value, true); } }
    public string EU2_Name { get { return EconomicUnit2?.Name; } }
    public EconomicUnit3 EconomicUnit3 { get { if ((SLI_EU3_Id ?? 0) == 0) return null; return _cache.EconomicUnit3s.GetSingle(OFF_Id, SLI_EU3_Id.Value, true); } }
    public string EU3_Name { get { return EconomicUnit3?.Name; } }
    public EconomicUnit4 EconomicUnit4 { get { if ((SLI_EU4_Id ?? 0) == 0) return null; return _cache.EconomicUnit4s.GetSingle(OFF_Id, SLI_EU4_Id.Value, true); } }
    public string EU4_Name { get { return EconomicUnit4?.Name; } }
    public EconomicUnit5 EconomicUnit5 { get { if ((SLI_EU5_Id ?? 0) == 0) return null; return _cache.EconomicUnit5s.GetSingle(OFF_Id, SLI_EU5_Id.Value, true); } }
    public string EU5_Name { get { return EconomicUnit5?.Name; } }

    /// <summary>
    /// Unlike the nullable ids, SLI_ACC_Id is always looked up, even when it is zero. ACC_Name and
    /// ACC_Code dereference the result directly, so they throw NullReferenceException if the lookup
    /// yields null.
    /// </summary>
    public Account Account { get { return _cache.Accounts.GetSingle(OFF_Id, SLI_ACC_Id, true); } }
    public string ACC_Name { get { return Account.Name; } }
    public string ACC_Code { get { return Account.Code; } }

    public Region Region { get { if ((SLI_REG_Id ?? 0) == 0) return null; return _cache.Regions.GetSingle(OFF_Id, SLI_REG_Id.Value, true); } }
    public string REG_Name { get { return Region?.Name; } }

    /// <summary>
    /// The cache is the only constructor dependency; all other values are assigned through
    /// properties after creation.
    /// </summary>
    public AccountingRow(ICache cache)
    {
        _cache = cache;
    }    
}
