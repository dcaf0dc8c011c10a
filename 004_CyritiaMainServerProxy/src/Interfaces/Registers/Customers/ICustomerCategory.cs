/*
 * Declares the contract for CustomerCategory records scoped by OFF_Id and addressed by CUC_Id. It
 * has begin, commit and rollback, GetNew, SetDefault returning a list, SetActive, CheckDelete
 * beside Delete, ChangeOrder with an Up flag, ChangeOrderAlpha with a falling flag, Search,
 * GetSingle and Save.
 */
using Cyritia.Main.Model;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Interfaces.Registers.Customers
{
    public interface ICustomerCategory
    {
        bool BeginTransaction();

        bool CommitTransaction();

        void RollbackTransaction();

        CustomerCategory GetNew(int OFF_Id);

        List<CustomerCategory> SetDefault(int OFF_Id, int CUC_Id);

        bool SetActive(int OFF_Id, int CUC_Id, bool CUC_Active);

        bool CheckDelete(int OFF_Id, int CUC_Id);

        bool Delete(int OFF_Id, int CUC_Id);

        bool ChangeOrder(int OFF_Id, int CUC_Id, bool Up);

        bool ChangeOrderAlpha(int OFF_Id, bool falling);

        List<CustomerCategory> Search(int OFF_Id, bool activeOnly);

        CustomerCategory GetSingle(int OFF_Id, int CUC_Id);

        void Save(CustomerCategory mod);
    }
}
