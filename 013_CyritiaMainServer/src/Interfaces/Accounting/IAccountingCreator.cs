/*
 * Declares the contract that builds transaction items from an order and its prices for preview,
 * and that creates accounting for an invoice or a supplier bill, reporting success as a bool.
 */
using Cyritia.Main.Model.Accounting;

namespace Cyritia.Main.Server.Interfaces.Accounting;

public interface IAccountingCreator
{
    List<TransactionItem> GetAccountingPreview(Delivery order, List<Price> prices, int ASC_Id, int OFF_CUR_Id, int OFF_MRT_Id, int OFF_CAC_Id, bool OFF_AccountingUseOrderRegion, bool invoice, bool useInternalAccounting);

    bool CreateInvoiceAccounting(int OFF_Id, int INH_Id, int ASC_Id, int USR_Id, string IPT_Name);

    bool CreateSupplierBillAccounting(int OFF_Id, int SBI_Id, int ASC_Id, int USR_Id);
}
