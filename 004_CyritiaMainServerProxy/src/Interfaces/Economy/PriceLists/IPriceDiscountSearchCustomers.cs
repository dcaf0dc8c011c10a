/*
 * Declares transaction control and row calls keyed by OFF_Id and a generic ItemId, with reads as
 * DataSet and every write as bool. It matches IPriceDiscountSearchGroups member for member.
 */
using System.Data;

namespace Cyritia.Main.ServerProxy.Interfaces.Economy.PriceLists 
{
    public interface IPriceDiscountSearchCustomers
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        /// <summary>
        /// GetAll is the only member keyed by ParentId rather than ItemId.
        /// </summary>
        DataSet GetAll(int OFF_Id, int ParentId);
        bool ChangeOrderAlpha(int OFF_Id, int ItemId);
        bool ChangeOrder(int OFF_Id, int ItemId, bool up);
        bool CheckDelete(int OFF_Id, int ItemId);
        bool Delete(int OFF_Id, int ItemId);
        DataSet GetAllSingle(int OFF_Id, int ItemId);
        bool SetActive(int OFF_Id, int ItemId, bool ItemActive);
        bool SetDefault(int OFF_Id, int ItemId);
        bool SetName(int OFF_Id, int ItemId, string ItemName);
    }
}
