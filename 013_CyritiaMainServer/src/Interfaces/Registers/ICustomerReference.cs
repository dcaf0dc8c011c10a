/*
 * Declares customer references under a customer, with the shared register members, Excel exports
 * as DataSet for all customers or one, and a password update.
 */
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Registers
{
    public interface ICustomerReference
    {
        CustomerReference GetNew(int OFF_Id, int CRE_CUS_Id);
        /// <summary>
        /// RemoveDefault is passed to the same call, so one member both sets and clears the default
        /// flag.
        /// </summary>
        List<CustomerReference> SetDefault(int OFF_Id, int CRE_Id, bool RemoveDefault);
        bool SetActive(int OFF_Id, int CRE_Id, bool CRE_Active);
        bool CheckDelete(int OFF_Id, int CRE_Id);
        bool Delete(int OFF_Id, int CRE_Id);
        bool ChangeOrder(int OFF_Id, int CRE_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        List<CustomerReference> Search(int OFF_Id, int CRE_CUS_Id, bool activeOnly);
        DataSet GetAllForExcelExport(int OFF_Id);
        DataSet GetSingleForExcelExport(int OFF_Id, int CUS_Id);
        CustomerReference GetSingle(int OFF_Id, int CRE_Id, int CRE_CUS_Id);
        void Save(CustomerReference mod);
        /// <summary>
        /// Takes OFF_Id, CRE_Id and the new password string and reports the outcome as a bool.
        /// </summary>
        bool UpdatePassword(int OFF_Id, int CRE_Id, string newPassword);
    }
}
