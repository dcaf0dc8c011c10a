/*
 * Declares CustomerReference records that belong to a customer, given as CRE_CUS_Id. GetNew,
 * Search and GetSingle take that customer id with OFF_Id. SetActive, CheckDelete, Delete and
 * ChangeOrder address a reference by CRE_Id alone.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Registers
{
    public interface ICustomerReference
    {
        bool BeginTransaction();

        bool CommitTransaction();

        void RollbackTransaction();

        CustomerReference GetNew(int OFF_Id, int CRE_CUS_Id);

        /// <summary>
        /// SetDefault carries a RemoveDefault flag in addition to the ids and returns a list of
        /// CustomerReference records.
        /// </summary>
        List<CustomerReference> SetDefault(int OFF_Id, int CRE_Id, bool RemoveDefault);

        bool SetActive(int OFF_Id, int CRE_Id, bool CRE_Active);

        bool CheckDelete(int OFF_Id, int CRE_Id);

        bool Delete(int OFF_Id, int CRE_Id);

        bool ChangeOrder(int OFF_Id, int CRE_Id, bool Up);

        bool ChangeOrderAlpha(int OFF_Id, bool falling);

        List<CustomerReference> Search(int OFF_Id, int CRE_CUS_Id, bool activeOnly);

        CustomerReference GetSingle(int OFF_Id, int CRE_Id, int CRE_CUS_Id);

        void Save(CustomerReference mod);
    }
}
