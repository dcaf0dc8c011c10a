/*
 * Wraps an employee model as a Resource. Each employee field is read straight from the model, and
 * OFF_Id is written back into it.
 */
using Cyritia.Main.Model.ReportData.SupplierBills;

namespace Cyritia.Main.Order.ReportData.SupplierBills;

public class Employee : Resource
{
   private Model.ReportData.SupplierBills.Employee _model;

   public override Model.ReportData.SupplierBills.Resource Model
   {
      get => _model;
      // The cast throws if a resource model of another type is assigned.
      init => _model = (Model.ReportData.SupplierBills.Employee)value;
   }

   public int EMP_Id => _model.EMP_Id;

   public string? EMP_FirstName => _model.EMP_FirstName;

   public string? EMP_LastName => _model.EMP_LastName;

   public string? EMP_CallNo => _model.EMP_CallNo;

   public override int OFF_Id
   {
      get => _model.OFF_Id;
      protected set => _model.OFF_Id = value;
   }

   /// <summary>
   /// Identifies the item by the employee id.
   /// </summary>
   internal override int ItemId => EMP_Id;

   public Employee(Model.ReportData.SupplierBills.Employee model)
   {
      Model = model;
   }
}
