/*
 * Declares the operations on BillAdditionImport models identified by BAI_Id. These cover fetch,
 * listing, creation, save, a name check, ordering, checked deletion and activation.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces;
using System.Collections.Generic;

namespace Cyritia.Main.Server.Interfaces.Economy.SupplierBills
{
    public interface IBillAdditionImport
    {
        BillAdditionImport GetSingle(int OFF_Id, int BAI_Id);
        List<BillAdditionImport> GetBillAdditionImports(int OFF_Id);
        BillAdditionImport GetNew(int OFF_Id);
        /// <summary>
        /// Returns whether BAI_Name is already in use. Passing the record's own BAI_Id lets a
        /// record keep its current name.
        /// </summary>
        bool NameBusy(int OFF_Id, int BAI_Id, string BAI_Name);
        void Save(BillAdditionImport mod);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        bool ChangeOrder(int OFF_Id, int itemId, bool up);
        bool CheckDelete(int OFF_Id, int itemId);
        bool Delete(int OFF_Id, int itemId);
        bool SetActive(int OFF_Id, int itemId, bool active);
    }
}
