/*
 * Declares the operations on SupplierBillPeriodType models identified by SPT_Id. These cover
 * search, creation, fetch, save, checked deletion, activation and ordering.
 */
using Cyritia.Main.Model;
using System.Collections.Generic;

namespace Cyritia.Main.Server.Interfaces.Economy.SupplierBills
{
    public interface ISupplierBillPeriodType
    {
        /// <summary>
        /// Unlike the interval Search, this one has no active-only flag.
        /// </summary>
        List<SupplierBillPeriodType> Search(int OFF_Id);
        SupplierBillPeriodType GetNew(int OFF_Id);
        SupplierBillPeriodType GetSingle(int OFF_Id, int SPT_Id);
        void Save(SupplierBillPeriodType mod);
        bool CheckDelete(int OFF_Id, int SPT_Id);
        bool Delete(int OFF_Id, int SPT_Id);
        bool SetActive(int OFF_Id, int SPT_Id, bool SPT_Active);
        bool ChangeOrder(int OFF_Id, int SPT_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
    }
}
