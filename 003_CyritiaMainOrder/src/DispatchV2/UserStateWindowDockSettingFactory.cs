/*
 * Supplies the settings source so callers pass only office and user ids; each Create builds a new
 * UserStateWindowDockSetting, which reads from the source inside its constructor.
 */
using Cyritia.Main.Server.Interfaces.Dispatching;

namespace Cyritia.Main.Order.DispatchV2
{
    public class UserStateWindowDockSettingFactory : IUserStateWindowDockSettingFactory
    {
        private readonly ISettings _settingsDataSource;

        public UserStateWindowDockSettingFactory(ISettings settingsDataSource)
        {
            _settingsDataSource = settingsDataSource;
        }

        public UserStateWindowDockSetting Create(int OFF_Id, int USR_Id)
        {
            return new UserStateWindowDockSetting(_settingsDataSource, OFF_Id, USR_Id);
        }

    }
}
