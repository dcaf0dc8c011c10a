using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Settings;

/// <summary>
/// Declares the DangerousGoodsSetting operations keyed by OFF_Id and DGS_Id: create new, search,
/// fetch one, save, toggle active, check and perform deletion, reorder, and choose a default.
/// </summary>
public interface IDangerousGoodsSetting
{
    DangerousGoodsSetting GetNew(int OFF_Id);
    List<DangerousGoodsSetting> SetDefault(int OFF_Id, int DGS_Id);
    bool SetActive(int OFF_Id, int DGS_Id, bool DGS_Active);

    bool CheckDelete(int OFF_Id, int DGS_Id);
    bool Delete(int OFF_Id, int DGS_Id);
    bool ChangeOrder(int OFF_Id, int DGS_Id, bool Up);
    bool ChangeOrderAlpha(int OFF_Id, bool falling);



    List<DangerousGoodsSetting> Search(int OFF_Id, bool activeOnly);
    DangerousGoodsSetting GetSingle(int OFF_Id, int DGS_Id);

    void Save(DangerousGoodsSetting mod);
    /// <summary>
    /// Column data goes in as loose ids plus order and width values rather than as a model, and an
    /// int comes back.
    /// </summary>
    int SaveColumnOld(int OFF_Id, int DOO_Id, int DOO_DCC_Id,int DOO_DGS_Id, int DOO_Order, int DOO_Width);
}
