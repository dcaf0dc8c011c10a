using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Settings;

/// <summary>
/// Declares the Office operations: create new, search, fetch, save, toggle active, check and
/// perform deletion, and reorder.
/// </summary>
public interface IOfficeWPF
{
    Office GetNew(int OFF_Id);



    List<Office> Search(int OFF_Id);
    /// <summary>
    /// GetSingle takes only OFF_Id, while the mutating calls add an itemId.
    /// </summary>
    Office GetSingle(int OFF_Id);

    void Save(Office mod);
    bool ChangeOrderAlpha(int OFF_Id, bool falling);
    bool ChangeOrder(int OFF_Id, int itemId, bool up);
    bool CheckDelete(int OFF_Id, int itemId);
    bool Delete(int OFF_Id, int itemId);
    bool SetActive(int OFF_Id, int itemId, bool active);
}
