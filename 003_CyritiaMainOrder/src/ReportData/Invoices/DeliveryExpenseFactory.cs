/*
 * Builds DeliveryExpense report objects from model records. The accounting row helper factory is
 * resolved from its Lazy only on the first Create call and shared by every expense created
 * afterwards.
 */
namespace Cyritia.Main.Order.ReportData.Invoices;

using System;
using Cyritia.Main.Model.ReportData.Invoices;

public class DeliveryExpenseFactory : IDeliveryExpenseFactory
{
  private readonly Lazy<IAccountingRowHelperFactory> _invoicesAccountingRowHelperFactory;

  public DeliveryExpenseFactory(Lazy<IAccountingRowHelperFactory> invoicesAccountingRowHelperFactory)
  {
    this._invoicesAccountingRowHelperFactory = invoicesAccountingRowHelperFactory;
  }

  public DeliveryExpense Create(Model.ReportData.Invoices.DeliveryExpense model)
  {
    return new DeliveryExpense(this._invoicesAccountingRowHelperFactory.Value, model);
  }
}
