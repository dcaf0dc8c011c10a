/*
 * Declares ResourcePricingSetting records scoped by OFF_Id and addressed by RPS_Id. Besides begin,
 * commit and rollback it has GetNew, SetDefault returning a list, SetActive, CheckDelete, Delete,
 * ChangeOrder with an Up flag, ChangeOrderAlpha with a falling flag, Search, GetSingle and Save.
 */
using Cyritia.Main.Model;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Interfaces.Registers
{
    public interface IResourcePricingSetting
    {
        bool BeginTransaction();

        bool CommitTransaction();

        void RollbackTransaction();

        ResourcePricingSetting GetNew(int OFF_Id);

        List<ResourcePricingSetting> SetDefault(int OFF_Id, int RPS_Id);

        bool SetActive(int OFF_Id, int RPS_Id, bool RPS_Active);

        bool CheckDelete(int OFF_Id, int RPS_Id);

        bool Delete(int OFF_Id, int RPS_Id);

        bool ChangeOrder(int OFF_Id, int RPS_Id, bool Up);

        bool ChangeOrderAlpha(int OFF_Id, bool falling);

        List<ResourcePricingSetting> Search(int OFF_Id, bool activeOnly);

        ResourcePricingSetting GetSingle(int OFF_Id, int RPS_Id);

        void Save(ResourcePricingSetting mod);
    }
}
