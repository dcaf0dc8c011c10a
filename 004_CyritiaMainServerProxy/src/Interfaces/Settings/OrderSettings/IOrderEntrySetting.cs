/*
 * Declares server-proxy calls for OrderEntrySetting records: transaction control, then default,
 * active, ordering, delete, search, lookup and save members keyed by OFF_Id and OSE_Id.
 */
using System.Collections.Generic;
using Cyritia.Main.Model.Settings.OrderSettings;

namespace Cyritia.Main.ServerProxy.Interfaces.Settings.OrderSettings
{
    public interface IOrderEntrySetting
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();
        
        OrderEntrySetting GetNew(int OFF_Id);
        /// <summary>
        /// SetDefault returns a List of OrderEntrySetting, not a bool.
        /// </summary>
        List <OrderEntrySetting> SetDefault(int OFF_Id, int OSE_Id);
        bool SetActive(int OFF_Id, int OSE_Id, bool OSE_Active);
        bool ChangeOrder(int OFF_Id, int OSE_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        bool CheckDelete(int OFF_Id, int OSE_Id);
        bool Delete(int OFF_Id, int OSE_Id);
        List <OrderEntrySetting> Search(int OFF_Id, bool activeOnly);
        OrderEntrySetting GetSingle(int OFF_Id, int OSE_Id);
        /// <summary>
        /// Save returns an OrderEntrySetting, so callers get a model back instead of void.
        /// </summary>
        OrderEntrySetting Save(OrderEntrySetting mod);
    }

}
