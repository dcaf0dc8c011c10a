/*
 * Contract for ProductGroup records per OFF_Id, keyed by PRG_Id, covering GetNew, reads, Save,
 * activation, ordering, default marking and deletion.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Economy
{
    public interface IProductGroup
    {
        ProductGroup GetNew(int OFF_Id);
        /// <summary>
        /// SetDefault returns a list of ProductGroup models.
        /// </summary>
        List<ProductGroup> SetDefault(int OFF_Id, int PRG_Id);
        bool SetActive(int OFF_Id, int PRG_Id, bool PRG_Active);
        bool CheckDelete(int OFF_Id, int PRG_Id);
        bool Delete(int OFF_Id, int PRG_Id);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        bool ChangeOrder(int OFF_Id, int PRG_Id, bool Up);
        List<ProductGroup> Search(int OFF_Id, bool activeOnly);
        ProductGroup GetSingle(int OFF_Id, int PRG_Id);
        void Save(ProductGroup mod);
    }
}
