/*
 * Wraps one direct expense of a delivery for invoice reports, forwarding read-write fields to its
 * model and keying it by office and expense id. Associate fills InvoiceRow from the delivery
 * header's rows by OFF_Id and INR_Id, and Accounting summarizes the header's ledger items whose
 * SLI_DEX_Id matches this expense.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using Cyritia.Main.Model.ReportData.Invoices;

namespace Cyritia.Main.Order.ReportData.Invoices;

public class DeliveryDirectExpense : IKeyProvider
{
    protected readonly IAccountingRowHelperFactory _invoicesAccountingRowHelperFactory;
    private readonly Cyritia.Main.Model.ReportData.Invoices.DeliveryDirectExpense _model;

    public DeliveryDirectExpense(IAccountingRowHelperFactory invoicesAccountingRowHelperFactory, Cyritia.Main.Model.ReportData.Invoices.DeliveryDirectExpense model)
    {
        _invoicesAccountingRowHelperFactory = invoicesAccountingRowHelperFactory;
        _model = model;
        // Key is fixed here and does not follow later setter writes to OFF_Id or DEX_Id.
        Key = new Key(OFF_Id, DEX_Id);
    }

    public int OFF_Id { get => _model.OFF_Id; set => _model.OFF_Id = value; }
    public int DEX_Id { get => _model.DEX_Id; set => _model.DEX_Id = value; }
    public int INR_Id { get => _model.INR_Id; set => _model.INR_Id = value; }
    public int DEX_DEL_Id { get => _model.DEX_DEL_Id; set => _model.DEX_DEL_Id = value; }
    public int DEX_CUR_Id { get => _model.DEX_CUR_Id; set => _model.DEX_CUR_Id = value; }
    public string DEX_Descr { get => _model.DEX_Descr; set => _model.DEX_Descr = value; }
    public decimal DEX_Amount { get => _model.DEX_Amount; set => _model.DEX_Amount = value; }
    public string CUR_Name { get => _model.CUR_Name; set => _model.CUR_Name = value; }
    public string CUR_Symbol { get => _model.CUR_Symbol; set => _model.CUR_Symbol = value; }

    public Row InvoiceRow;
    public Delivery Delivery;

    /// <summary>
    /// A new helper is built on each read, and Delivery must already be assigned.
    /// </summary>
    public List<AccountingRow> Accounting => _invoicesAccountingRowHelperFactory.Create()
        .GetSummarizedAccountingRows(Delivery.Header.SalesLedgerTransactionItems, 
            a => a.SLI_DEX_Id == DEX_Id);

    public Key Key { get; init; }

    public void Associate()
    {
        // Delivery must be set before this call; it only links the row and registers the expense
        // nowhere else.
        InvoiceRow = Delivery.Header.Rows[OFF_Id, INR_Id];
    }
}
