/*
 * Declares the contract for a register of CostPool records scoped by an OFF_Id. Alongside begin,
 * commit and rollback it has GetNew, SetDefault, SetActive, CheckDelete, Delete, two ordering
 * calls, Search, GetSingle and Save. Each member apart from the transaction trio and Save takes
 * OFF_Id as its first argument.
 */
using Cyritia.Main.Model;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Interfaces.Registers.Customers
{
    public interface ICostPool
    {
        bool BeginTransaction();

        bool CommitTransaction();

        void RollbackTransaction();

        CostPool GetNew(int OFF_Id);

        /// <summary>
        /// SetDefault returns a list of CostPool records rather than a bool, unlike SetActive and
        /// Delete.
        /// </summary>
        List<CostPool> SetDefault(int OFF_Id, int CCP_Id);

        bool SetActive(int OFF_Id, int CCP_Id, bool CCP_Active);

        bool CheckDelete(int OFF_Id, int CCP_Id);

        bool Delete(int OFF_Id, int CCP_Id);

        bool ChangeOrder(int OFF_Id, int CCP_Id, bool Up);

        bool ChangeOrderAlpha(int OFF_Id, bool falling);

        List<CostPool> Search(int OFF_Id, bool activeOnly);

        CostPool GetSingle(int OFF_Id, int CCP_Id);

        void Save(CostPool mod);
    }
}
