/*
 * Contract for PriceAddServiceType records under an OFF_Id. GetNew and GetSingle return one model,
 * Search and SetDefault return lists, Save writes, and the other calls except ChangeOrderAlpha act
 * on one PAT_Id and return bool.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Economy
{
    public interface IPriceAddServiceType
    {
        PriceAddServiceType GetNew(int OFF_Id);
        List<PriceAddServiceType> SetDefault(int OFF_Id, int PAT_Id);
        bool SetActive(int OFF_Id, int PAT_Id, bool PAT_Active);
        bool ChangeOrder(int OFF_Id, int PAT_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        bool CheckDelete(int OFF_Id, int PAT_Id);
        bool Delete(int OFF_Id, int PAT_Id);
        List<PriceAddServiceType> Search(int OFF_Id, bool activeOnly);
        PriceAddServiceType GetSingle(int OFF_Id, int PAT_Id);
        void Save(PriceAddServiceType mod);
    }
}
