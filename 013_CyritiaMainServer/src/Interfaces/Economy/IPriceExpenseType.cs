/*
 * Contract for PriceExpenseType records per OFF_Id, keyed by PET_Id, with read, save, activate,
 * order, default and delete calls.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Economy
{
    public interface IPriceExpenseType
    {
        PriceExpenseType GetNew(int OFF_Id);
        /// <summary>
        /// SetDefault answers with a list of PriceExpenseType models.
        /// </summary>
        List<PriceExpenseType> SetDefault(int OFF_Id, int PET_Id);
        bool SetActive(int OFF_Id, int PET_Id, bool PET_Active);
        bool ChangeOrder(int OFF_Id, int PET_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        bool CheckDelete(int OFF_Id, int PET_Id);
        bool Delete(int OFF_Id, int PET_Id);
        /// <summary>
        /// Search takes no key beyond OFF_Id and activeOnly.
        /// </summary>
        List<PriceExpenseType> Search(int OFF_Id, bool activeOnly);
        PriceExpenseType GetSingle(int OFF_Id, int PET_Id);
        void Save(PriceExpenseType mod);
    }
}
