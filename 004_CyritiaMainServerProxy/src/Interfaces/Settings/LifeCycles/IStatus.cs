/*
 * Declares server-proxy calls for Status records, with the transaction trio and the same
 * list-maintenance members as the other settings interfaces here.
 */
using System.Collections.Generic;
using Cyritia.Main.Model.Settings.LifeCycle;

namespace Cyritia.Main.ServerProxy.Interfaces.Settings.LifeCycles
{
    public interface IStatus
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();
        
        Status GetNew(int OFF_Id);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        bool ChangeOrder(int OFF_Id, int STS_Id, bool up);
        bool CheckDelete(int OFF_Id, int STS_Id);
        bool Delete(int OFF_Id, int STS_Id);
        bool SetActive(int OFF_Id, int STS_Id, bool STS_Active);
        /// <summary>
        /// SetDefault returns bool here. The DeliveryLifeCycle, MessageGroup, OrderEntrySetting and
        /// WeightCalculation interfaces instead return a list from SetDefault.
        /// </summary>
        bool SetDefault(int OFF_Id, int STS_Id);
        List<Status> Search(int OFF_Id, bool activeOnly);
        Status GetSingle(int OFF_Id, int STS_Id);
        /// <summary>
        /// Save takes no OFF_Id and returns void.
        /// </summary>
        void Save(Status mod);
    }
}
