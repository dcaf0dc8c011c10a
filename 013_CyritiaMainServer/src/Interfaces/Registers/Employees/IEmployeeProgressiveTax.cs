/*
 * Declares progressive tax rows tied to an employee. Search and GetNew take EMP_Id, and Save takes
 * the employee id as a separate argument next to the model.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Registers.Employees
{
    public interface IEmployeeProgressiveTax
    {
        List<EmployeeProgressiveTax> Search(int OFF_Id, int EMP_Id);
        EmployeeProgressiveTax GetNew(int OFF_Id, int EMP_Id);
        void Save(EmployeeProgressiveTax mod, int EPT_EMP_Id);
        bool CheckDelete(int OFF_Id, int EPT_Id);
        bool Delete(int OFF_Id, int EPT_Id);
        EmployeeProgressiveTax GetSingle(int OFF_Id, int EPT_Id);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        /// <summary>
        /// SetActive and ChangeOrder name their id SPT_Id, while the other members use EPT_Id.
        /// </summary>
        bool SetActive(int OFF_Id, int SPT_Id, bool SPT_Active);
        bool ChangeOrder(int OFF_Id, int SPT_Id, bool Up);
    }
}
