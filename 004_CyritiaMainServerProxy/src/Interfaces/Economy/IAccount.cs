/*
 * Declares Account maintenance for one OFF_Id: a new model, default selection, activation, delete
 * check and delete, reordering by step or alphabetically, search, load, save, and a name check. It
 * also offers a full DataSet export. SetDefault returns a list of accounts rather than a single
 * item.
 */
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Economy
{
    public interface IAccount
    {

        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        Account GetNew(int OFF_Id);

        List<Account> SetDefault(int OFF_Id, int ACC_Id);

        bool SetActive(int OFF_Id, int ACC_Id, bool ACC_Active);

        bool CheckDelete(int OFF_Id, int ACC_Id);

        bool Delete(int OFF_Id, int ACC_Id);

        bool ChangeOrder(int OFF_Id, int ACC_Id, bool Up);

        bool ChangeOrderAlpha(int OFF_Id, bool falling);

        List<Account> Search(int OFF_Id, bool activeOnly);

        Account GetSingle(int OFF_Id, int ACC_Id);

        void Save(Account mod);

        bool NameBusy(int OFF_Id, int ACC_Id, string ACC_Name);

        DataSet GetAllForExcelExport(int OFF_Id);
    }

}
