using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Settings;

/// <summary>
/// Declares listing the DesignShipmentSetting entries for an OFF_Id and saving one, which returns
/// an int.
/// </summary>
public interface IMobileAppDesign
{
    List<DesignShipmentSetting> GetAll(int OFF_Id);
    int Save(DesignShipmentSetting model);

}
