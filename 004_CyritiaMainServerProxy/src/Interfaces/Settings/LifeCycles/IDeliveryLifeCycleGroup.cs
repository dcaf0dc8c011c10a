/*
 * Declares server-proxy calls for DeliveryLifeCycle records: the transaction trio, then create,
 * default, active, ordering, delete, search, single lookup and save members, all but Save taking
 * OFF_Id first.
 */
using System.Collections.Generic;
using Cyritia.Main.Model.Settings.LifeCycle;

namespace Cyritia.Main.ServerProxy.Interfaces.Settings.LifeCycles
{
    public interface IDeliveryLifeCycleGroup
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();
        
        DeliveryLifeCycle GetNew(int OFF_Id);
        /// <summary>
        /// SetDefault returns a List of DeliveryLifeCycle rather than a bool.
        /// </summary>
        List<DeliveryLifeCycle> SetDefault(int OFF_Id, int DLC_Id);
        bool SetActive(int OFF_Id, int DLC_Id, bool DLC_Active);
        bool ChangeOrder(int OFF_Id, int SWK_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        bool CheckDelete(int OFF_Id, int DLC_Id);
        bool Delete(int OFF_Id, int DLC_Id);
        List<DeliveryLifeCycle> Search(int OFF_Id, bool activeOnly);
        DeliveryLifeCycle GetSingle(int OFF_Id, int DLC_Id);
        /// <summary>
        /// Save returns a DeliveryLifeCycle, where IStatus.Save returns void.
        /// </summary>
        DeliveryLifeCycle Save(DeliveryLifeCycle mod);
    }
}
