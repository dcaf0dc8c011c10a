/*
 * Declares the operations on CustomerCategory records, addressed by CUC_Id. Every member except
 * Save takes OFF_Id first, and Search filters with an activeOnly flag.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Registers.Customers
{
    public interface ICustomerCategory
    {
        CustomerCategory GetNew(int OFF_Id);
        /// <summary>
        /// SetDefault returns a list of CustomerCategory, while SetActive, ChangeOrder and Delete
        /// return bool.
        /// </summary>
        List<CustomerCategory> SetDefault(int OFF_Id, int CUC_Id);
        bool SetActive(int OFF_Id, int CUC_Id, bool CUC_Active);
        bool CheckDelete(int OFF_Id, int CUC_Id);
        bool Delete(int OFF_Id, int CUC_Id);
        bool ChangeOrder(int OFF_Id, int CUC_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        List<CustomerCategory> Search(int OFF_Id, bool activeOnly);
        CustomerCategory GetSingle(int OFF_Id, int CUC_Id);
        void Save(CustomerCategory? mod);
    }
}
