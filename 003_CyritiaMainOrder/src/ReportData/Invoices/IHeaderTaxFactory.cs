namespace Cyritia.Main.Order.ReportData.Invoices
{
	/// <summary>
	/// Wraps one invoice model HeaderTax as report data.
	/// </summary>
	public interface IHeaderTaxFactory
	{
		HeaderTax Create(Cyritia.Main.Model.ReportData.Invoices.HeaderTax model);
	}
}
