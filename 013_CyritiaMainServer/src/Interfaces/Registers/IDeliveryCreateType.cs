/*
 * Declares the delivery create type register: search, single fetch, save, ordering, guarded
 * deletion and active flag. There is no GetNew or SetDefault.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Registers
{
    public interface IDeliveryCreateType
    {
        List<DeliveryCreateType> Search(int OFF_Id, bool activeOnly);
        DeliveryCreateType GetSingle(int OFF_Id, int DCT_Id);
        void Save(DeliveryCreateType mod);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        /// <summary>
        /// Takes a generic itemId rather than a DCT_Id-named parameter, as do CheckDelete, Delete
        /// and SetActive below.
        /// </summary>
        bool ChangeOrder(int OFF_Id, int itemId, bool up);
        bool CheckDelete(int OFF_Id, int itemId);
        bool Delete(int OFF_Id, int itemId);
        bool SetActive(int OFF_Id, int itemId, bool active);
    }
}
