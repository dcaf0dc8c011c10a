/*
 * Declares off-time group maintenance. Groups are listed per PLI_Id, saved with a PLI_Id, a name
 * and a description for an int result, and otherwise addressed by OTG_Id, which IOffTime uses to
 * list its entries.
 */
using System.Data;

namespace Cyritia.Main.ServerProxy.Interfaces.Economy.PriceLists
{
    public interface IOffTimeGroup
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();
        bool SetName(int OFF_Id, int OTG_Id, string OTG_Name);
        DataSet GetAllSingle(int OFF_Id, int OTG_Id);
        DataSet GetSingle(int OFF_Id, int OTG_Id);
        int Save(int OFF_Id, int OTG_Id, int PLI_Id, string OTG_Name, string OTG_Descr);
        bool CheckDelete(int OFF_Id, int OTG_Id);
        bool Delete(int OFF_Id, int OTG_Id);
        bool ChangeOrderAlpha(int OFF_Id, int OTG_Id);
        bool ChangeOrder(int OFF_Id, int OTG_Id, bool Up);
        bool SetActive(int OFF_Id, int OTG_Id, bool OTG_Active);
        bool SetDefault(int OFF_Id, int OTG_Id);
        DataSet GetAll(int OFF_Id, int PLI_Id);
    }
}
