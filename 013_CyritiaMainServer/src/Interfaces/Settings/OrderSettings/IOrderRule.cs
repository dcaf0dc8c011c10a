/*
 * Manages an office's order reception rules with new, search, single, save, activate, order and
 * delete members.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Settings.OrderSettings
{
    public interface IOrderRule
    {
        bool Delete(int OFF_Id, int ORU_Id);
        bool CheckDelete(int OFF_Id, int ORU_Id);
        OrderReceptionRule GetNew(int OFF_Id);
        List<OrderReceptionRule> Search(int OFF_Id, bool activeOnly);
        /// <summary>
        /// Single-item read and save go by GetSingleNew and SaveNew.
        /// </summary>
        OrderReceptionRule GetSingleNew(int OFF_Id, int ORU_Id);
        void SaveNew(OrderReceptionRule mod);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        bool ChangeOrder(int OFF_Id, int itemId, bool up);
        /// <summary>
        /// Takes a generic itemId and active flag.
        /// </summary>
        bool SetActive(int OFF_Id, int itemId, bool active);
    }
}
