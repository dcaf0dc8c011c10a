/*
 * Contract for PriceServiceType records per OFF_Id, plus saving and listing PriceServiceTime
 * entries.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Economy
{
    public interface IPriceServiceType
    {
        PriceServiceType GetNew(int OFF_Id);
        /// <summary>
        /// SetDefault returns the list of types.
        /// </summary>
        List<PriceServiceType> SetDefault(int OFF_Id, int PST_Id);
        bool SetActive(int OFF_Id, int PST_Id, bool PST_Active);
        bool ChangeOrder(int OFF_Id, int PST_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        bool CheckDelete(int OFF_Id, int PST_Id);
        bool Delete(int OFF_Id, int PST_Id);
        List<PriceServiceType> Search(int OFF_Id, bool activeOnly);
        PriceServiceType GetSingle(int OFF_Id, int PST_Id);
        void Save(PriceServiceType mod);
        /// <summary>
        /// SavePriceServiceTime takes only the model, while GetPriceServiceTimes below selects by
        /// OFF_Id, STG_Id and PST_Id.
        /// </summary>
        void SavePriceServiceTime(PriceServiceTime model);
        List<PriceServiceTime> GetPriceServiceTimes(int OFF_Id, int STG_Id, int PST_Id);
    }
}
