/*
 * Declares a data access class that adds no members to those it inherits from DatabaseAccess.
 */
namespace Cyritia.Main.Server.Orders.Routes
{
	using Cyritia.Main.Server;
	using Cyritia.Main.Utility;
	using Cyritia.Main.Model;
	
	public class RouteGroup(IConnectionSettings connectionSettings, ICyritiaLogger cyritiaLogger) : DatabaseAccess(connectionSettings, cyritiaLogger)
	{
	}
}
