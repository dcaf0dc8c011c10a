/*
 * Creates a supplier bill Correction from its stored report data model.
 */
namespace Cyritia.Main.Order.ReportData.SupplierBills
{
	public interface ICorrectionFactory
	{
		Correction Create(Model.ReportData.SupplierBills.Correction model);
	}
}
