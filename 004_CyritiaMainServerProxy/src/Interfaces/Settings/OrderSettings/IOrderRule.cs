/*
 * Declares server-proxy calls for OrderReceptionRule records, with the transaction trio and the
 * usual delete, search, ordering and active members keyed by OFF_Id.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Settings.OrderSettings
{
    public interface IOrderRule
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();
        
        bool Delete(int OFF_Id, int ORU_Id);
        bool CheckDelete(int OFF_Id, int ORU_Id);
        OrderReceptionRule GetNew(int OFF_Id);
        List<OrderReceptionRule> Search(int OFF_Id, bool activeOnly);
        /// <summary>
        /// GetSingleNew and SaveNew stand where the other settings interfaces have GetSingle and
        /// Save, taking the same shapes of argument.
        /// </summary>
        OrderReceptionRule GetSingleNew(int OFF_Id, int ORU_Id);
        void SaveNew(OrderReceptionRule mod);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        bool ChangeOrder(int OFF_Id, int itemId, bool up);
        /// <summary>
        /// SetActive names its id itemId and its flag active, rather than ORU_Id.
        /// </summary>
        bool SetActive(int OFF_Id, int itemId, bool active);
    }
}
