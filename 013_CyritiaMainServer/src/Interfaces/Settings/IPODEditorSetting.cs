using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Settings;

/// <summary>
/// Declares the PodEditorSetting operations keyed by OFF_Id and PSE_Id: create new, search, fetch
/// one, save, toggle active, check and perform deletion, reorder, and choose a default.
/// </summary>
public interface IPODEditorSetting
{
    PodEditorSetting GetNew(int OFF_Id);
    List<PodEditorSetting> SetDefault(int OFF_Id, int PSE_Id);
    bool SetActive(int OFF_Id, int PSE_Id, bool PSE_Active);

    bool CheckDelete(int OFF_Id, int PSE_Id);
    bool Delete(int OFF_Id, int PSE_Id);
    bool ChangeOrder(int OFF_Id, int PSE_Id, bool Up);
    bool ChangeOrderAlpha(int OFF_Id, bool falling);



    List<PodEditorSetting> Search(int OFF_Id, bool activeOnly);
    PodEditorSetting GetSingle(int OFF_Id, int PSE_Id);

    void Save(PodEditorSetting mod);

    /// <summary>
    /// Column data goes in as loose ids, order, width and a visible flag rather than as a model,
    /// and an int comes back.
    /// </summary>
    int SaveColumnOld(int OFF_Id, int PCL_Id, int PCL_PCT_Id,int PCL_PSE_Id, int PCL_Order, int PCL_Width,bool visible);
}
