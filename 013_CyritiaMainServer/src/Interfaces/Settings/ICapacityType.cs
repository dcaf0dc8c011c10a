/*
 * Declares the CapacityType settings operations keyed by OFF_Id and CAT_Id: create new, search,
 * fetch one, save, toggle active, check and perform deletion, reorder one step or alphabetically,
 * and pick a default.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Settings;

public interface ICapacityType
{
    CapacityType GetNew(int OFF_Id);
    /// <summary>
    /// SetDefault returns a CapacityType list rather than a bool, unlike SetActive and Delete.
    /// </summary>
    List<CapacityType> SetDefault(int OFF_Id, int CAT_Id);
    bool SetActive(int OFF_Id, int CAT_Id, bool CAT_Active);

    bool CheckDelete(int OFF_Id, int CAT_Id);
    bool Delete(int OFF_Id, int CAT_Id);
    bool ChangeOrder(int OFF_Id, int CAT_Id, bool Up);
    bool ChangeOrderAlpha(int OFF_Id, bool falling);



    List<CapacityType> Search(int OFF_Id, bool activeOnly);
    CapacityType GetSingle(int OFF_Id, int CAT_Id);

    void Save(CapacityType mod);
}
