using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Settings;

/// <summary>
/// Declares the Model.FileStorage settings operations for an OFF_Id: search, fetch one, save,
/// toggle active, check and perform deletion, and reorder. There is no create-new member.
/// </summary>
public interface IFileStorage
{
    bool ChangeOrder(int OFF_Id, int itemId, bool up);
    bool ChangeOrderAlpha(int OFF_Id, bool falling);
    bool CheckDelete(int OFF_Id, int itemId);
    bool Delete(int OFF_Id, int itemId);
    bool SetActive(int OFF_Id, int itemId, bool active);



    List<Model.FileStorage> Search(int OFF_Id, bool activeOnly);
    /// <summary>
    /// GetSingle is keyed by FST_Id, while the mutating calls take a generic itemId.
    /// </summary>
    Model.FileStorage GetSingle(int OFF_Id, int FST_Id);

    void Save(Model.FileStorage mod);
}
