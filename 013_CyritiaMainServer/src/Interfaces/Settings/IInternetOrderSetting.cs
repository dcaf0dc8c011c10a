using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Settings;

/// <summary>
/// Declares the InternetOrderSetting operations keyed by OFF_Id and IOS_Id: create new, search,
/// fetch one, save, toggle active, check and perform deletion, reorder one step or alphabetically,
/// and choose a default.
/// </summary>
public interface IInternetOrderSetting
{
    InternetOrderSetting GetNew(int OFF_Id);
    /// <summary>
    /// SetDefault returns an InternetOrderSetting list rather than a flag.
    /// </summary>
    List<InternetOrderSetting> SetDefault(int OFF_Id, int IOS_Id);
    bool SetActive(int OFF_Id, int IOS_Id, bool IOS_Active);

    bool CheckDelete(int OFF_Id, int IOS_Id);
    bool Delete(int OFF_Id, int IOS_Id);
    bool ChangeOrder(int OFF_Id, int IOS_Id, bool Up);
    bool ChangeOrderAlpha(int OFF_Id, bool falling);



    List<InternetOrderSetting> Search(int OFF_Id, bool activeOnly);
    InternetOrderSetting GetSingle(int OFF_Id, int IOS_Id);

    void Save(InternetOrderSetting mod);
}
