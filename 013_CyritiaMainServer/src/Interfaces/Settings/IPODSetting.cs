using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Settings;

/// <summary>
/// Declares the PodSetting operations keyed by OFF_Id and POS_Id: create new, search, fetch one,
/// save, toggle active, check and perform deletion, reorder one step or alphabetically, and choose
/// a default.
/// </summary>
public interface IPODSetting
{
    PodSetting GetNew(int OFF_Id);
    List<PodSetting> SetDefault( int OFF_Id,int POS_Id);
    bool SetActive(int OFF_Id, int POS_Id, bool POS_Active);

    bool CheckDelete(int OFF_Id, int POS_Id);
    bool Delete(int OFF_Id, int POS_Id);
    bool ChangeOrder(int OFF_Id, int POS_Id, bool Up);
    bool ChangeOrderAlpha(int OFF_Id, bool falling);



    List<PodSetting> Search(int OFF_Id, bool activeOnly);
    PodSetting GetSingle(int OFF_Id, int POS_Id);

    void Save(PodSetting mod);
    /// <summary>
    /// Column data goes in as loose ids, order and width values rather than as a model, and an int
    /// comes back.
    /// </summary>
    int SaveColumnOld(int OFF_Id, int PDO_Id, int PDO_PDC_Id,int PDO_POS_Id, int PDO_Order, int PDO_Width);
}
