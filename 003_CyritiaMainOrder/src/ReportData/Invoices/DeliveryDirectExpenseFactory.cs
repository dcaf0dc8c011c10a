/*
 * Builds DeliveryDirectExpense report objects from model records. Each object gets the accounting
 * row helper factory, which is taken from its Lazy wrapper only when Create is first called and
 * reused after that.
 */
namespace Cyritia.Main.Order.ReportData.Invoices;

using System;
using Cyritia.Main.Model.ReportData.Invoices;

public class DeliveryDirectExpenseFactory : IDeliveryDirectExpenseFactory
{
  private readonly Lazy<IAccountingRowHelperFactory> _invoicesAccountingRowHelperFactory;

  public DeliveryDirectExpenseFactory(Lazy<IAccountingRowHelperFactory> invoicesAccountingRowHelperFactory)
  {
    this._invoicesAccountingRowHelperFactory = invoicesAccountingRowHelperFactory;
  }

  public DeliveryDirectExpense Create(Model.ReportData.Invoices.DeliveryDirectExpense model)
  {
    return new DeliveryDirectExpense(this._invoicesAccountingRowHelperFactory.Value, model);
  }

}
