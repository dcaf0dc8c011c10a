/*
 * Declares DeliveryCreateType records scoped by OFF_Id, with a transaction trio, Search,
 * GetSingle, Save, two ordering calls, CheckDelete, Delete and SetActive. It declares neither
 * GetNew nor SetDefault, and its per-row members name the id itemId.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Registers
{
    public interface IDeliveryCreateType
    {
        bool BeginTransaction();

        bool CommitTransaction();

        void RollbackTransaction();

        List<DeliveryCreateType> Search(int OFF_Id, bool activeOnly);

        DeliveryCreateType GetSingle(int OFF_Id, int DCT_Id);

        void Save(DeliveryCreateType mod);

        bool ChangeOrderAlpha(int OFF_Id, bool falling);

        bool ChangeOrder(int OFF_Id, int itemId, bool up);

        bool CheckDelete(int OFF_Id, int itemId);

        bool Delete(int OFF_Id, int itemId);

        bool SetActive(int OFF_Id, int itemId, bool active);
    }
}
