/*
 * Vehicle resource that exposes fields of a wrapped vehicle model and keys itself by the model's
 * office and vehicle ids.
 */
namespace Cyritia.Main.Order.ReportData.SupplierBills;

public class Vehicle : Resource
{
	public readonly Model.ReportData.SupplierBills.Vehicle _model;

	public override Model.ReportData.SupplierBills.Resource Model
	{
		get => _model;
		// Assigning a model that is not a vehicle model throws InvalidCastException.
		init => _model = (Model.ReportData.SupplierBills.Vehicle) value;
	}
	
	public int VHC_Id => _model.VHC_Id;
        	
	public string VHC_Name => _model.VHC_Name;
        	
	public string VHC_RegistrationNumber => _model.VHC_RegistrationNumber;
        	
	public string VHC_Number =>  _model.VHC_Number;
	
	public override int OFF_Id
	{ 
		get => _model.OFF_Id; 
		protected set => _model.OFF_Id = value;
	}

	internal override int ItemId => VHC_Id;

	public Vehicle(Model.ReportData.SupplierBills.Vehicle model)
	{
		Model = model;
		// Writes the model's own office id back through the setter.
		OFF_Id = model.OFF_Id;
	}
}
