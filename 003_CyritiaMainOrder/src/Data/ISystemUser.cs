using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Order.Data;

/// <summary>
/// Interface for getting the system users.
/// </summary>
public interface ISystemUser
{
	/// <summary>
	/// Gets the system user.
	/// </summary>
	/// <param name="OFF_Id">The current office id.</param>
	/// <param name="type">Type of the system user.</param>
	/// <returns>The user Id.</returns>
	int GetSystemUser(int OFF_Id, SystemUser.SystemUserType type);
}
