/*
 * Declares project number maintenance under a customer and project. GetNew, Search and GetSingle
 * take both CPN_CUS_Id and CPN_CPR_Id, and the flag and delete members take only CPN_Id.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Registers
{
    public interface ICustomerProjectNumber
    {
        CustomerProjectNumber GetNew(int OFF_Id, int CPN_CUS_Id, int CPN_CPR_Id);
        List<CustomerProjectNumber> SetDefault(int OFF_Id, int CPN_Id);
        bool SetActive(int OFF_Id, int CPN_Id, bool CPN_Active);
        bool CheckDelete(int OFF_Id, int CPN_Id);
        bool Delete(int OFF_Id, int CPN_Id);
        bool ChangeOrder(int OFF_Id, int CPN_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        /// <summary>
        /// Unlike most register searches here, it takes no activeOnly flag.
        /// </summary>
        List<CustomerProjectNumber> Search(int OFF_Id, int CPN_CUS_Id, int CPN_CPR_Id);
        CustomerProjectNumber GetSingle(int OFF_Id, int CPN_Id, int CPN_CUS_Id, int CPN_CPR_Id);
        void Save(CustomerProjectNumber mod);
    }
}
