using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Settings;

/// <summary>
/// Declares the MobileDeviceType settings operations keyed by OFF_Id and MOT_Id: create new,
/// search, fetch one, save, check and perform deletion, and reorder one step or alphabetically.
/// </summary>
public interface IMobileDeviceType
{
    MobileDeviceType GetNew(int OFF_Id);

    /// <summary>
    /// Activation is passed as MOT_Enabled rather than an Active flag.
    /// </summary>
    bool SetActive(int OFF_Id, int MOT_Id,bool MOT_Enabled);

    bool CheckDelete(int OFF_Id, int MOT_Id);
    bool Delete(int OFF_Id, int MOT_Id);
    bool ChangeOrder(int OFF_Id, int MOT_Id, bool Up);
    bool ChangeOrderAlpha(int OFF_Id, bool falling);



    List<MobileDeviceType> Search(int OFF_Id, bool activeOnly);
    MobileDeviceType GetSingle(int OFF_Id, int MOT_Id);

    void Save(MobileDeviceType mod);
}
