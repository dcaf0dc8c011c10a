/*
 * Contract for PaymentImport records per OFF_Id, with GetAll in place of a Search call and
 * NameBusy for checking a name.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Economy
{
    public interface IPaymentImport
    {
        PaymentImport GetNew(int OFF_Id);
        PaymentImport GetSingle(int OFF_Id, int PAI_Id);
        List<PaymentImport> GetAll(int OFF_Id, bool activeOnly);
        bool SetActive(int OFF_Id, int PAI_Id, bool PAI_Active);
        /// <summary>
        /// NameBusy takes the record's own PAI_Id together with the name to check.
        /// </summary>
        bool NameBusy(int OFF_Id, int PAI_Id, string PAI_Name);
        void Save(PaymentImport mod);
        bool CheckDelete(int OFF_Id, int itemId);
        bool Delete(int OFF_Id, int itemId);
        bool ChangeOrder(int OFF_Id, int itemId, bool up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
    }
}
