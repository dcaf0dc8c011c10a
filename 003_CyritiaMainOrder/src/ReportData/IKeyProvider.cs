/*
 * Any report data type implementing this exposes a get-only Key.
 */
namespace Cyritia.Main.Order.ReportData
{
	public interface IKeyProvider
	{
		Key Key { get; }
	}
}
