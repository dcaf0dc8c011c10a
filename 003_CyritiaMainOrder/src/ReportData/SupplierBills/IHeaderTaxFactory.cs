/*
 * Creates supplier bill header taxes from OFF_Id, SBI_Id and TAX_Id, or from a stored model.
 */
namespace Cyritia.Main.Order.ReportData.SupplierBills
{
	public interface IHeaderTaxFactory
	{
		HeaderTax Create(int OFF_Id, int SBI_Id, int TAX_Id);
		HeaderTax Create(Cyritia.Main.Model.ReportData.SupplierBills.HeaderTax dr);
	}
}
