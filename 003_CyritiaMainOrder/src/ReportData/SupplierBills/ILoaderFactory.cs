using NodaTime;

namespace Cyritia.Main.Order.ReportData.SupplierBills
{
	/// <summary>
	/// Creates supplier bill Loader instances through a parameterless factory method.
	/// </summary>
	public interface ILoaderFactory
	{
		Loader Create();
	}
}
