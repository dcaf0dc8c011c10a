/*
 * Creates an invoice price object from its stored model, with the invoice Header passed in
 * alongside it.
 */
using Cyritia.Main.Model.ReportData.Invoices;
using Cyritia.Main.Order.ReportData.Invoices;

namespace Cyritia.Main.Order.ReportData.Invoices
{
	public interface IPriceObjectFactory
	{
		PriceObject Create(Cyritia.Main.Model.ReportData.Invoices.PriceObject model, Header header);
	}
}
