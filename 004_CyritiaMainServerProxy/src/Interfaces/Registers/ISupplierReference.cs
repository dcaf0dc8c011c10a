/*
 * Declares SupplierReference records that belong to a supplier, given as SRE_SUP_Id. GetNew,
 * Search and GetSingle take that supplier id with OFF_Id. SetDefault, SetActive, CheckDelete,
 * Delete and ChangeOrder address a reference by SRE_Id alone, and SetDefault returns a list.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Registers
{
    public interface ISupplierReference
    {
        bool BeginTransaction();

        bool CommitTransaction();

        void RollbackTransaction();

        SupplierReference GetNew(int OFF_Id, int SRE_SUP_Id);

        List<SupplierReference> SetDefault(int OFF_Id, int SRE_Id);

        bool SetActive(int OFF_Id, int SRE_Id, bool SRE_Active);

        bool CheckDelete(int OFF_Id, int SRE_Id);

        bool Delete(int OFF_Id, int SRE_Id);

        bool ChangeOrder(int OFF_Id, int SRE_Id, bool Up);

        bool ChangeOrderAlpha(int OFF_Id, bool falling);

        List<SupplierReference> Search(int OFF_Id, int SRE_SUP_Id, bool activeOnly);

        SupplierReference GetSingle(int OFF_Id, int SRE_Id, int SRE_SUP_Id);

        void Save(SupplierReference mod);
    }
}
