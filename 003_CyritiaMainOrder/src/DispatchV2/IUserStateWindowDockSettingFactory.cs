/*
 * Builds a UserStateWindowDockSetting for an office and user pair.
 */
namespace Cyritia.Main.Order.DispatchV2;

public interface IUserStateWindowDockSettingFactory
{
	UserStateWindowDockSetting Create(int OFF_Id, int USR_Id);
}
