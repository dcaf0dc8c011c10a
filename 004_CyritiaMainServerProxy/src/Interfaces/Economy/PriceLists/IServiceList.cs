/*
 * Declares transaction control and calls on rows keyed by SEL_Id, with reads as DataSet and writes
 * as bool, or int for Save and CopySingle.
 */
using System.Data;

namespace Cyritia.Main.ServerProxy.Interfaces.Economy.PriceLists 
{
    public interface IServiceList
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        /// <summary>
        /// CopySingle takes only the source SEL_Id and returns an int.
        /// </summary>
        int CopySingle(int OFF_Id, int SEL_Id);

        DataSet GetSingle(int OFF_Id, int SEL_Id);
        DataSet GetAllSingle(int OFF_Id, int SEL_Id);

        bool CheckDelete(int OFF_Id, int SEL_Id);
        bool Delete(int OFF_Id, int SEL_Id);

        /// <summary>
        /// GetAll's only filter is an int named NotInUse.
        /// </summary>
        DataSet GetAll(int OFF_Id, int NotInUse);
        int Save(int OFF_Id, int SEL_Id, string SEL_Code, string SEL_Name, string SEL_Descr);

        bool ChangeOrderAlpha(int OFF_Id, int ItemId);
        bool ChangeOrder(int OFF_Id, int SEL_Id, bool up);
        bool SetName(int OFF_Id, int SEL_Id, string SEL_Name);
        bool SetActive(int OFF_Id, int SEL_Id, bool SEL_Active);
        bool SetDefault(int OFF_Id, int SEL_Id);
        bool ChangeOrderDrag(int OFF_Id, int SEL_Id_Move, int SEL_Id_Target);
    }
}
