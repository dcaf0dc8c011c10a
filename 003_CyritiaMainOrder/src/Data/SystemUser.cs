using Cyritia.Main.Common;

namespace Cyritia.Main.Order.Data;

/// <summary>
/// The office's user ids under which the program itself works (timer tasks, external messages,
/// internet orders, mobile devices, the terminal application).
/// </summary>
public class SystemUser : ISystemUser
{
	public enum SystemUserType
	{
		System,
		ExternalMessaging,
		Internet,
		MDC,
		TerminalApplication
	}

	private readonly ICache _cache;

	public SystemUser(ICache cache)
	{
		_cache = cache;
	}

	public int GetSystemUser(int OFF_Id, SystemUserType type)
	{
		var office = _cache.Offices.GetSingle(OFF_Id);
		return type switch
		{
			SystemUserType.ExternalMessaging => office.OFF_USR_Id_ExternalMessaging,
			SystemUserType.Internet => office.OFF_USR_Id_Internet,
			SystemUserType.MDC => office.OFF_USR_Id_MDC,
			SystemUserType.TerminalApplication => office.OFF_USR_Id_TerminalApplication,
			_ => office.OFF_USR_Id_System
		};
	}
}
