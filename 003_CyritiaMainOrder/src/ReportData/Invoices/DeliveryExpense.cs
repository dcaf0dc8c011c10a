/*
 * Wraps one delivery expense model record for invoice reports. Most properties pass straight
 * through to the model, so setters change that record. After construction the caller must assign
 * Delivery. Associate then finds the matching invoice row in the delivery header, and Accounting
 * summarizes the header's sales ledger transaction items that carry this expense's PEX_Id.
 */
namespace Cyritia.Main.Order.ReportData.Invoices;

using System.Collections.Generic;
using System.Xml.Serialization;
using Cyritia.Main.Model.ReportData.Invoices;

public class DeliveryExpense : IKeyProvider
{
  protected readonly IAccountingRowHelperFactory _invoicesAccountingRowHelperFactory;
  private readonly Model.ReportData.Invoices.DeliveryExpense _model;
  /// <summary>
  /// Filled by Associate or by a caller, and null until then.
  /// </summary>
  public Row InvoiceRow;
  /// <summary>
  /// Must be assigned before Accounting or Associate is used. Both read Delivery.Header and throw
  /// NullReferenceException while this is null.
  /// </summary>
  public Delivery Delivery;
  public int OFF_Id
  {
    get => this._model.OFF_Id;
    set => this._model.OFF_Id = value;
  }

  public int PEX_Id
  {
    get => this._model.PEX_Id;
    set => this._model.PEX_Id = value;
  }

  public int INR_Id
  {
    get => this._model.INR_Id;
    set => this._model.INR_Id = value;
  }

  public int PEX_DEL_Id
  {
    get => this._model.PEX_DEL_Id;
    set => this._model.PEX_DEL_Id = value;
  }

  public int PEX_CUR_Id
  {
    get => this._model.PEX_CUR_Id;
    set => this._model.PEX_CUR_Id = value;
  }

  public string PEX_Descr
  {
    get => this._model.PEX_Descr;
    set => this._model.PEX_Descr = value;
  }

  public decimal PEX_Expense
  {
    get => this._model.PEX_Expense;
    set => this._model.PEX_Expense = value;
  }

  public decimal PEX_ExpenseTax
  {
    get => this._model.PEX_ExpenseTax;
    set => this._model.PEX_ExpenseTax = value;
  }

  public string PET_Name
  {
    get => this._model.PET_Name;
    set => this._model.PET_Name = value;
  }

  public string PET_Descr
  {
    get => this._model.PET_Descr;
    set => this._model.PET_Descr = value;
  }

  public string TAX_Name
  {
    get => this._model.TAX_Name;
    set => this._model.TAX_Name = value;
  }

  public string TAX_Code
  {
    get => this._model.TAX_Code;
    set => this._model.TAX_Code = value;
  }

  public decimal TAX_TaxRate
  {
    get => this._model.TAX_TaxRate;
    set => this._model.TAX_TaxRate = value;
  }

  public string CUR_Name
  {
    get => this._model.CUR_Name;
    set => this._model.CUR_Name = value;
  }

  public string CUR_Symbol
  {
    get => this._model.CUR_Symbol;
    set => this._model.CUR_Symbol = value;
  }

  public List<AccountingRow> Accounting
  {
    get
    {
      // A new helper is created on every read, so each read of Accounting redoes the filtering and
      // summarizing.
      var invoicesAccountingRowHelper = this._invoicesAccountingRowHelperFactory.Create();
      // Only ledger items whose SLI_PEX_Id equals this expense's PEX_Id reach the summary.
      return invoicesAccountingRowHelper.GetSummarizedAccountingRows(this.Delivery.Header.SalesLedgerTransactionItems, a => a.SLI_PEX_Id == this.PEX_Id);
    }
  }
  public Key Key { get; init; }

  public DeliveryExpense(IAccountingRowHelperFactory invoicesAccountingRowHelperFactory, Model.ReportData.Invoices.DeliveryExpense model)
  {
    this._invoicesAccountingRowHelperFactory = invoicesAccountingRowHelperFactory;
    this._model = model;
    // The key pairs OFF_Id and PEX_Id as they stand at construction. Setting either property later
    // does not change the key.
    this.Key = new Key(this.OFF_Id, this.PEX_Id);
  }

  public void Associate()
  {
    // The header rows are indexed by the pair OFF_Id and INR_Id, so both ids must already be
    // correct when this runs.
    this.InvoiceRow = this.Delivery.Header.Rows[this.OFF_Id, this.INR_Id];
  }
}
