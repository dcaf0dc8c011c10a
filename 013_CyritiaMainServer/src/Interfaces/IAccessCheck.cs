/*
 * Declares a yes-or-no alter-permission check keyed by an integer id.
 */
namespace Cyritia.Main.Server.Interfaces
{
	public interface IAccessCheck
	{
		bool CheckAlterPermission(int OFF_Id);
	}
}
