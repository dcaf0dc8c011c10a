/*
 * Declares accounting rule maintenance: new, activation, deletion with a pre-check, search and
 * ordering.
 */
using Cyritia.Main.Model;
using System.Collections.Generic;

namespace Cyritia.Main.Server.Interfaces.Economy
{
    public interface IAccountingRule
    {
        /// <summary>
        /// There is no GetSingle or Save here. Rules are saved through
        /// IAccountingScheme.SaveAccountingRule.
        /// </summary>
        AccountingRule GetNew(int OFF_Id);
        bool SetActive(int OFF_Id, int ACR_Id, bool ACR_Active);
        bool CheckDelete(int OFF_Id, int ACR_Id);
        bool Delete(int OFF_Id, int ACR_Id);
        List<AccountingRule> Search(int OFF_Id, bool activeOnly);
        bool ChangeOrder(int OFF_Id, int ACR_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
    }
}
