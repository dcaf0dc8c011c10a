/*
 * Declares the operations on Product records, addressed by PRO_Id. The members cover new, single,
 * search, save, delete, active flag, default and ordering.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Registers
{
    public interface IProduct
    {
        Product GetNew(int OFF_Id);
        bool SetActive(int OFF_Id, int PRO_Id, bool PRO_Active);
        /// <summary>
        /// Here SetDefault returns bool, while most register interfaces return a list from it.
        /// </summary>
        bool SetDefault(int OFF_Id, int PRO_Id);
        bool ChangeOrder(int OFF_Id, int PRO_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        bool CheckDelete(int OFF_Id, int PRO_Id);
        bool Delete(int OFF_Id, int PRO_Id);
        List<Product> Search(int OFF_Id, bool activeOnly);
        Product GetSingle(int OFF_Id, int PRO_Id);
        void Save(Product? mod);
    }
}
