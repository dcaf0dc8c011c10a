/*
 * Declares the ConsignmentType settings operations keyed by OFF_Id and CNT_Id: create new, search,
 * fetch one, save, toggle active, check and perform deletion, reorder one step or alphabetically,
 * and set a default.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Settings;

public interface IConsignmentType
{
    ConsignmentType GetNew(int OFF_Id);

    bool SetActive(int OFF_Id, int CNT_Id,bool CNT_Active);

    bool CheckDelete(int OFF_Id, int CNT_Id);
    bool Delete(int OFF_Id, int CNT_Id);
    /// <summary>
    /// SetDefault here returns void, so callers get no list or flag back from it.
    /// </summary>
    void SetDefault(int OFF_Id, int CNT_Id);
    bool ChangeOrder(int OFF_Id, int CNT_Id, bool Up);
    bool ChangeOrderAlpha(int OFF_Id, bool falling);



    List<ConsignmentType> Search(int OFF_Id, bool activeOnly);
    ConsignmentType GetSingle(int OFF_Id, int CNT_Id);

    void Save(ConsignmentType mod);
}
