/*
 * Contract for PriceAccountingType records per OFF_Id, each addressed by PAE_Id for activation,
 * ordering, default marking and deletion.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Economy
{
    public interface IPriceAccountingType
    {
        PriceAccountingType GetNew(int OFF_Id);
        /// <summary>
        /// SetDefault returns a list of PriceAccountingType models, not a flag.
        /// </summary>
        List<PriceAccountingType> SetDefault(int OFF_Id, int PAE_Id);
        bool SetActive(int OFF_Id, int PAE_Id, bool CCT_Active);
        bool CheckDelete(int OFF_Id, int PAE_Id);
        bool Delete(int OFF_Id, int PAE_Id);
        bool ChangeOrder(int OFF_Id, int PAE_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        /// <summary>
        /// Search filters only by OFF_Id and activeOnly.
        /// </summary>
        List<PriceAccountingType> Search(int OFF_Id, bool activeOnly);
        PriceAccountingType GetSingle(int OFF_Id, int PAE_Id);
        void Save(PriceAccountingType mod);
    }
}
