/*
 * Declares the operations on SupplierBillInterval models identified by SII_Id. These cover fetch,
 * search, creation, save, checked deletion, activation, default selection and ordering.
 */
using Cyritia.Main.Model;
using System.Collections.Generic;

namespace Cyritia.Main.Server.Interfaces.Economy.SupplierBills
{
    public interface ISupplierBillInterval
    {
        SupplierBillInterval GetSingle(int OFF_Id, int SII_Id);
        List<SupplierBillInterval> Search(int OFF_Id, bool ActiveOnly);
        SupplierBillInterval GetNew(int OFF_Id);
        void Save(SupplierBillInterval mod);
        bool CheckDelete(int OFF_Id, int SII_Id);
        bool Delete(int OFF_Id, int SII_Id);
        bool SetActive(int OFF_Id, int SII_Id, bool SII_Active);
        bool SetDefault(int OFF_Id, int SII_Id);
        bool ChangeOrder(int OFF_Id, int SII_Id, bool Up);
        /// <summary>
        /// falling chooses the direction of the alphabetical ordering.
        /// </summary>
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
    }
}
