/*
 * Declares the operations on CustomerStatisticalGroup records, addressed by CSG_Id, under an
 * interface named IStatisticalCustomer. The members cover new, single, search, save, delete,
 * active flag, default and ordering.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Registers.Customers
{
    public interface IStatisticalCustomer
    {
        CustomerStatisticalGroup GetNew(int OFF_Id);
        List<CustomerStatisticalGroup> SetDefault(int OFF_Id, int CSG_Id);
        bool SetActive(int OFF_Id, int CSG_Id, bool CSG_Active);
        bool CheckDelete(int OFF_Id, int CSG_Id);
        bool Delete(int OFF_Id, int CSG_Id);
        bool ChangeOrder(int OFF_Id, int CSG_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        List<CustomerStatisticalGroup> Search(int OFF_Id, bool activeOnly);
        CustomerStatisticalGroup GetSingle(int OFF_Id, int CSG_Id);
        /// <summary>
        /// The model reaches Save as a nullable reference; no office id is passed with it.
        /// </summary>
        void Save(CustomerStatisticalGroup? mod);
    }
}
