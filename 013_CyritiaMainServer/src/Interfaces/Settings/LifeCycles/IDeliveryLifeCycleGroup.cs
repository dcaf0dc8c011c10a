/*
 * Manages an office's delivery life cycles with new, search, single, save, activate, order,
 * default and delete members.
 */
using Cyritia.Main.Model.Settings.LifeCycle;

namespace Cyritia.Main.Server.Interfaces.Settings.LifeCycles
{
    public interface IDeliveryLifeCycleGroup
    {
        DeliveryLifeCycle GetNew(int OFF_Id);
        List<DeliveryLifeCycle> SetDefault(int OFF_Id, int DLC_Id);
        bool SetActive(int OFF_Id, int DLC_Id, bool DLC_Active);
        /// <summary>
        /// Takes an SWK_Id, not a DLC_Id like the other members.
        /// </summary>
        bool ChangeOrder(int OFF_Id, int SWK_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        bool CheckDelete(int OFF_Id, int DLC_Id);
        bool Delete(int OFF_Id, int DLC_Id);
        List<DeliveryLifeCycle> Search(int OFF_Id, bool activeOnly);
        DeliveryLifeCycle GetSingle(int OFF_Id, int DLC_Id);
        /// <summary>
        /// Returns the saved model instead of void.
        /// </summary>
        DeliveryLifeCycle Save(DeliveryLifeCycle mod);
    }
}
