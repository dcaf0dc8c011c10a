/*
 * Declares the project register for one customer. GetNew, Search, GetSingle and GetAll all take
 * CPR_CUS_Id, while the flag, ordering and delete members take only CPR_Id.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Registers
{
    public interface ICustomerProject
    {
        CustomerProject GetNew(int OFF_Id, int CPR_CUS_Id);
        List<CustomerProject> SetDefault(int OFF_Id, int CPR_Id);
        bool SetActive(int OFF_Id, int CPR_Id, bool CPR_Active);
        bool CheckDelete(int OFF_Id, int CPR_Id);
        bool Delete(int OFF_Id, int CPR_Id);
        bool ChangeOrder(int OFF_Id, int CPR_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        List<CustomerProject> Search(int OFF_Id, int CPR_CUS_Id, bool activeOnly);
        /// <summary>
        /// Takes both CPR_Id and CPR_CUS_Id.
        /// </summary>
        CustomerProject GetSingle(int OFF_Id, int CPR_Id, int CPR_CUS_Id);
        /// <summary>
        /// Uses showInactive, where Search above uses activeOnly.
        /// </summary>
        List<CustomerProject> GetAll(int OFF_Id, int CPR_CUS_Id, bool showInactive);
        void Save(CustomerProject mod);
    }
}
