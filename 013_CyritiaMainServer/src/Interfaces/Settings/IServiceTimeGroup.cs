/*
 * Declares the ServiceTimeGroup settings operations keyed by OFF_Id and STG_Id: create new, search
 * with an activeOnly flag, fetch one, save, toggle active, check and perform deletion, and reorder
 * one step or alphabetically.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Settings;

public interface IServiceTimeGroup
{
    ServiceTimeGroup GetNew(int OFF_Id);

    bool SetActive(int OFF_Id, int STG_Id, bool STG_Active);

    bool CheckDelete(int OFF_Id, int STG_Id);
    bool Delete(int OFF_Id, int STG_Id);
    bool ChangeOrder(int OFF_Id, int STG_Id, bool Up);
    bool ChangeOrderAlpha(int OFF_Id, bool falling);



    List<ServiceTimeGroup> Search(int OFF_Id, bool activeOnly);
    ServiceTimeGroup GetSingle(int OFF_Id, int STG_Id);

    void Save(ServiceTimeGroup mod);
}
