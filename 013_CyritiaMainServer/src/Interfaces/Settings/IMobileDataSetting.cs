using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Settings;

/// <summary>
/// Declares listing the MobileDataSetting entries for an OFF_Id, saving one with an int result, and
/// deleting by model.
/// </summary>
public interface IMobileDataSetting
{
    List<MobileDataSetting> GetAll(int OFF_Id);
    int Save(MobileDataSetting model);

    bool Delete(MobileDataSetting model);
}
