/*
 * Pairs a Load call that returns a boolean with a Header getter. By default, accounting is
 * included and resource data is left out.
 */
using NodaTime;

namespace Cyritia.Main.Order.ReportData.Invoices
{
	public interface ILoader
	{
		Order.ReportData.Invoices.Header Header { get; }

		bool Load(int OFF_Id, int INH_Id, int IRT_Id, bool useOfficeAddressAsRecipient, bool includeAccounting = true, bool includeResource = false);
	}
}
