/*
 * Creates a supplier bill AddService from its stored report data model.
 */
namespace Cyritia.Main.Order.ReportData.SupplierBills
{
	public interface IAddServiceFactory
	{
		AddService Create(Model.ReportData.SupplierBills.AddService model);
	}
}
