/*
 * Declares employee progressive tax rows that sit under an employee. Search and GetNew take both
 * OFF_Id and EMP_Id, while GetSingle, CheckDelete and Delete address a row by EPT_Id. SetActive
 * and ChangeOrder take SPT_Id parameters.
 */
using Cyritia.Main.Model;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Interfaces.Registers.Employees
{
    public interface IEmployeeProgressiveTax
    {
        bool BeginTransaction();

        bool CommitTransaction();

        void RollbackTransaction();

        List<EmployeeProgressiveTax> Search(int OFF_Id, int EMP_Id);

        EmployeeProgressiveTax GetNew(int OFF_Id, int EMP_Id);

        /// <summary>
        /// Save receives the owning employee id as EPT_EMP_Id next to the model, instead of the
        /// model alone.
        /// </summary>
        void Save(EmployeeProgressiveTax mod, int EPT_EMP_Id);

        bool CheckDelete(int OFF_Id, int EPT_Id);

        bool Delete(int OFF_Id, int EPT_Id);

        EmployeeProgressiveTax GetSingle(int OFF_Id, int EPT_Id);

        bool ChangeOrderAlpha(int OFF_Id, bool falling);

        bool SetActive(int OFF_Id, int SPT_Id, bool SPT_Active);

        bool ChangeOrder(int OFF_Id, int SPT_Id, bool Up);
    }
}
