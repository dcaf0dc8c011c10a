/*
 * Declares the contract for CustomerStatisticalGroup records, scoped by OFF_Id and addressed by
 * CSG_Id. Besides begin, commit and rollback it has GetNew, SetDefault returning a list,
 * SetActive, CheckDelete and Delete, ChangeOrder with an Up flag and ChangeOrderAlpha with a
 * falling flag. Search takes an activeOnly flag; GetSingle and Save complete it.
 */
using Cyritia.Main.Model;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Interfaces.Registers.Customers
{
    public interface IStatisticalCustomer
    {
        bool BeginTransaction();

        bool CommitTransaction();

        void RollbackTransaction();

        CustomerStatisticalGroup GetNew(int OFF_Id);

        List<CustomerStatisticalGroup> SetDefault(int OFF_Id, int CSG_Id);

        bool SetActive(int OFF_Id, int CSG_Id, bool CSG_Active);

        bool CheckDelete(int OFF_Id, int CSG_Id);

        bool Delete(int OFF_Id, int CSG_Id);

        bool ChangeOrder(int OFF_Id, int CSG_Id, bool Up);

        bool ChangeOrderAlpha(int OFF_Id, bool falling);

        List<CustomerStatisticalGroup> Search(int OFF_Id, bool activeOnly);

        CustomerStatisticalGroup GetSingle(int OFF_Id, int CSG_Id);

        void Save(CustomerStatisticalGroup mod);
    }
}
