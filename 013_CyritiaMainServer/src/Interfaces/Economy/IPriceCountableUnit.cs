/*
 * Contract for PriceCountableUnit records per OFF_Id, covering GetNew, GetSingle, Search, Save,
 * SetActive, ordering and deletion, with no SetDefault call.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Economy
{
    public interface IPriceCountableUnit
    {
        PriceCountableUnit GetNew(int OFF_Id);
        bool SetActive(int OFF_Id, int PCU_Id, bool PCU_Active);
        bool CheckDelete(int OFF_Id, int PCU_Id);
        bool Delete(int OFF_Id, int PCU_Id);
        List<PriceCountableUnit> Search(int OFF_Id, bool activeOnly);
        PriceCountableUnit GetSingle(int OFF_Id, int PCU_Id);
        void Save(PriceCountableUnit mod);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        /// <summary>
        /// ChangeOrder names its item parameter itemId rather than PCU_Id.
        /// </summary>
        bool ChangeOrder(int OFF_Id, int itemId, bool up);
    }
}
