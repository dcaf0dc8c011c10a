/*
 * Declares AccountingRule maintenance: a new model, activation, delete check and delete, search
 * and reordering. It has no GetSingle or Save; IAccountingScheme.SaveAccountingRule accepts an
 * AccountingRule model instead.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Economy
{
    public interface IAccountingRule
    {

        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();


        AccountingRule GetNew(int OFF_Id);

        bool SetActive(int OFF_Id, int ACR_Id, bool ACR_Active);

        bool CheckDelete(int OFF_Id, int ACR_Id);

        bool Delete(int OFF_Id, int ACR_Id);

        List<AccountingRule> Search(int OFF_Id, bool activeOnly);

        bool ChangeOrder(int OFF_Id, int ACR_Id, bool Up);

        bool ChangeOrderAlpha(int OFF_Id, bool falling);

    }

}
