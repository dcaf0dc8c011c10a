/*
 * Declares account maintenance: create, default, activation, deletion with a pre-check, ordering,
 * search, save, name checks and an export DataSet.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;
using System.Data;

namespace Cyritia.Main.Server.Interfaces.Economy
{
    public interface IAccount
    {
        Account GetNew(int OFF_Id);
        /// <summary>
        /// Returns the refreshed account list, not a bool.
        /// </summary>
        List<Account> SetDefault(int OFF_Id, int ACC_Id);
        bool SetActive(int OFF_Id, int ACC_Id, bool ACC_Active);
        bool CheckDelete(int OFF_Id, int ACC_Id);
        bool Delete(int OFF_Id, int ACC_Id);
        bool ChangeOrder(int OFF_Id, int ACC_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        List<Account> Search(int OFF_Id, bool activeOnly);
        Account GetSingle(int OFF_Id, int ACC_Id);
        void Save(Account mod);
        /// <summary>
        /// Reports whether ACC_Name is taken, with ACC_Id passed so the account's own record can be
        /// told apart.
        /// </summary>
        bool NameBusy(int OFF_Id, int ACC_Id, string ACC_Name);
        DataSet GetAllForExcelExport(int OFF_Id);
    }
}
