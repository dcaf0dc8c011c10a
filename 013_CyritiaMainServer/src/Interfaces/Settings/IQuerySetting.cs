using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Settings;

/// <summary>
/// Declares the Query settings operations keyed by OFF_Id and QUE_Id: create new, search, fetch
/// one, save, toggle active, check and perform deletion, reorder one step or alphabetically, and
/// choose a default.
/// </summary>
public interface IQuerySetting
{
    Query GetNew(int OFF_Id);
    List<Query> SetDefault(int OFF_Id, int QUE_Id);
    bool SetActive(int OFF_Id, int QUE_Id, bool QUE_Active);

    bool CheckDelete(int OFF_Id, int QUE_Id);
    bool Delete(int OFF_Id, int QUE_Id);
    bool ChangeOrder(int OFF_Id, int QUE_Id, bool Up);
    bool ChangeOrderAlpha(int OFF_Id, bool falling);



    List<Query> Search(int OFF_Id, bool activeOnly);
    Query GetSingle(int OFF_Id, int QUE_Id);

    void Save(Query mod);
}
