/*
 * Declares transaction control and calls on rows keyed by PET_Id or grouped by SEL_Id, returning
 * DataSet for reads and bool or int for writes.
 */
using System.Data;

namespace Cyritia.Main.ServerProxy.Interfaces.Economy.PriceLists 
{
    public interface IPriceExpenseType
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        bool SetName(int OFF_Id, int PET_Id, string PET_Name);
        bool CopyRoot(int OFF_Id, int SEL_Id_From, int SEL_Id_To);
        /// <summary>
        /// CopySingle returns an int, while CopyRoot, which moves between two SEL_Id values,
        /// returns only bool.
        /// </summary>
        int CopySingle(int OFF_Id, int PET_Id, int SEL_Id_To);
        DataSet GetAll(int OFF_Id, int SEL_Id);
        DataSet GetAllSingle(int OFF_Id, int PET_Id);
        bool SetActive(int OFF_Id, int PET_Id, bool PET_Active);
        bool SetDefault(int OFF_Id, int PET_Id);
        DataSet GetSingle(int OFF_Id, int PET_Id);
        bool ChangeOrderAlpha(int OFF_Id, int ItemId);
        bool ChangeOrder(int OFF_Id, int PET_Id, bool up);
        bool CheckDelete(int OFF_Id, int PET_Id);
        bool Delete(int OFF_Id, int PET_Id);
        DataSet GetDependent(int OFF_Id);
        /// <summary>
        /// Save takes four adjacent ints and then two adjacent strings, PET_Name and PET_Descr, so
        /// their positions must be matched exactly.
        /// </summary>
        int Save(int OFF_Id, int PET_Id, int PET_SEL_Id, int PET_TAX_Id, int PET_CUR_Id, string PET_Name, string PET_Descr);
        /// <summary>
        /// Unlike ChangeOrder's up/down flag, ChangeOrderDrag takes the id being moved and the id
        /// it moves relative to.
        /// </summary>
        bool ChangeOrderDrag(int OFF_Id, int PET_Id_Move, int PET_Id_Target);
    }
}
