/*
 * Declares the operations on CostPool records: new, single, search, save, delete check, delete,
 * active flag, default and ordering. Every member except Save takes an int OFF_Id first, and
 * records are addressed by CCP_Id.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Registers.Customers
{
    public interface ICostPool
    {
        CostPool GetNew(int OFF_Id);
        List<CostPool> SetDefault(int OFF_Id, int CCP_Id);
        bool SetActive(int OFF_Id, int CCP_Id, bool CCP_Active);
        bool CheckDelete(int OFF_Id, int CCP_Id);
        bool Delete(int OFF_Id, int CCP_Id);
        bool ChangeOrder(int OFF_Id, int CCP_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        List<CostPool> Search(int OFF_Id, bool activeOnly);
        CostPool GetSingle(int OFF_Id, int CCP_Id);
        /// <summary>
        /// Save takes a nullable CostPool and returns nothing, so callers get no result from it.
        /// </summary>
        void Save(CostPool? mod);
    }
}
