using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Settings;

/// <summary>
/// Declares the ScheduleSetting operations keyed by OFF_Id and SHS_Id: create new, search, fetch
/// one, save, toggle active, check and perform deletion, reorder one step or alphabetically, and
/// choose a default.
/// </summary>
public interface IScheduleSetting
{
    ScheduleSetting GetNew(int OFF_Id);
    /// <summary>
    /// SetDefault returns a ScheduleSetting list rather than a bool flag.
    /// </summary>
    List<ScheduleSetting> SetDefault(int OFF_Id, int SHS_Id);
    bool SetActive(int OFF_Id, int SHS_Id, bool SHS_Active);

    bool CheckDelete(int OFF_Id, int SHS_Id);
    bool Delete(int OFF_Id, int SHS_Id);
    bool ChangeOrder(int OFF_Id, int SHS_Id, bool Up);
    bool ChangeOrderAlpha(int OFF_Id, bool falling);



    List<ScheduleSetting> Search(int OFF_Id, bool activeOnly);
    ScheduleSetting GetSingle(int OFF_Id, int SHS_Id);

    void Save(ScheduleSetting mod);
}
