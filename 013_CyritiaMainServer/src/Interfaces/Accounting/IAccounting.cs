using Cyritia.Main.Model.Accounting;

using NodaTime;

namespace Cyritia.Main.Server.Interfaces.Accounting;

/// <summary>
/// Reads invoices and supplier bills and saves their accounting transactions.
/// </summary>
public interface IAccounting
{
    /// <summary>
    /// ASC_Id selects the accounting context the invoice is read for.
    /// </summary>
    InvoiceHeader GetInvoice(int OFF_Id, int INH_Id, int ASC_Id);

    /// <summary>
    /// ASC_Id selects the accounting context the bill is read for.
    /// </summary>
    SupplierBill GetSupplierBill(int OFF_Id, int SBI_Id, int ASC_Id);

    /// <summary>
    /// Returns shipments connected to the invoice as existing accounting orders and prices. Models are updated now to contain correct FBT_Ids.
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="INH_Id"></param>
    /// <returns></returns>
    (Dictionary<int, Delivery> orders, List<Price> prices) GetOrdersAndPricesForInvoice(int OFF_Id, int INH_Id);
    /// <summary>
    /// Returns shipments connected to the supplier bill as existing accounting orders and prices. Models are updated now to contain correct FBT_Ids.
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="SBI_Id"></param>
    /// <returns></returns>
    (Dictionary<int, Delivery> orders, List<Price> prices) GetOrdersAndPricesForSupplierBill(int OFF_Id, int SBI_Id);

    /// <summary>
    /// Deletes all transactions from supplier bill and returns the transactionIds to be used when updating transactions.
    /// Also saves new transactions.
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="SBI_Id"></param>
    /// <param name="SLT_SLB_Id"></param>
    /// <param name="SLT_REG_Id"></param>
    /// <param name="SLT_Date"></param>
    /// <param name="transactionItems"></param>
    bool DeleteAndSaveBillTransactions(int OFF_Id, int SBI_Id, int SLT_SLB_Id, int SLT_REG_Id, LocalDate SLT_Date, List<TransactionItem> transactionItems);

    /// <summary>
    /// Does the actual saving of transaction items
    /// </summary>
    /// <param name="OFF_Id"></param>
    /// <param name="SLT_SLB_Id"></param>
    /// <param name="SLT_REG_Id"></param>
    /// <param name="SLT_Date"></param>
    /// <param name="transactionItems"></param>
    bool SaveTransaction(int OFF_Id, int SLT_SLB_Id, int SLT_REG_Id, LocalDate SLT_Date, List<TransactionItem> transactionItems);

    /// <summary>
    /// Returns the rules for PCCs and CUSs
    /// </summary>
    /// <param name="PCC_Ids"></param>
    /// <param name="CUS_Ids"></param>
    /// <param name="PLI_Ids"></param>
    /// <param name="CPR_Ids"></param>
    /// <returns></returns>
    List<AccountingRule> GetRulesForOrders(List<Cyritia.Main.Model.OfficeIdAndId> PCC_Ids, List<Cyritia.Main.Model.OfficeIdAndId> CUS_Ids, List<Cyritia.Main.Model.OfficeIdAndId> PLI_Ids, List<Cyritia.Main.Model.OfficeIdAndId> CPR_Ids);

    /// <summary>
    /// Returns all tax rates.
    /// </summary>
    List<Taxrate> GetTaxrates();

    /// <summary>
    /// Returns all price accounting types.
    /// </summary>
    List<PriceAccountingType> GetAccountingTypes();
}
