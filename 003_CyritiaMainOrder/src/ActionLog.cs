using System.Diagnostics;

namespace Cyritia.Main.Order;

/// <summary>
/// Step-by-step traces of the pricing and auto dispatch runs, one log per area, for following a
/// calculation afterwards.
/// </summary>
public static class ActionLog
{
	public static ActionLogArea Pricing { get; } = new("Pricing");
	public static ActionLogArea AutoDispatch { get; } = new("AutoDispatch");

	public class ActionLogArea(string name)
	{
		public void AddLogEntry(string entry)
		{
			Trace.WriteLine($"{DateTime.Now:HH:mm:ss.fff} {entry}", name);
		}
	}
}
