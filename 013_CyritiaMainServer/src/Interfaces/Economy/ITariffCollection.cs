/*
 * Contract for TariffCollection records per OFF_Id, keyed by TCO_Id, with GetNew, reads, Save,
 * activation, ordering and deletion but no SetDefault.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Economy
{
    public interface ITariffCollection
    {
        TariffCollection GetNew(int OFF_Id);
        bool SetActive(int OFF_Id, int TCO_Id, bool TCO_Active);
        bool ChangeOrder(int OFF_Id, int TCO_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        bool CheckDelete(int OFF_Id, int TCO_Id);
        bool Delete(int OFF_Id, int TCO_Id);
        /// <summary>
        /// Search narrows only by OFF_Id and activeOnly.
        /// </summary>
        List<TariffCollection> Search(int OFF_Id, bool activeOnly);
        TariffCollection GetSingle(int OFF_Id, int TCO_Id);
        void Save(TariffCollection mod);
    }
}
