/*
 * Summary entry for one employee; Employee must be assigned after construction.
 */
namespace Cyritia.Main.Order.ReportData.SupplierBills;

public class EmployeeSummary : ResourceSummary
{
   public Employee Employee = null!;
}
