/*
 * Declares Hub records scoped by OFF_Id and addressed by HUB_Id. Besides begin, commit and
 * rollback it has GetNew, SetDefault returning a list, SetActive, CheckDelete, Delete, two
 * ordering calls, Search, GetSingle and Save.
 */
using Cyritia.Main.Model;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Interfaces.Registers
{
    public interface IHub
    {
        bool BeginTransaction();

        bool CommitTransaction();

        void RollbackTransaction();

        Hub GetNew(int OFF_Id);

        List<Hub> SetDefault(int OFF_Id, int HUB_Id);

        bool SetActive(int OFF_Id, int HUB_Id, bool HUB_Active);

        bool CheckDelete(int OFF_Id, int HUB_Id);

        bool Delete(int OFF_Id, int HUB_Id);

        bool ChangeOrder(int OFF_Id, int HUB_Id, bool Up);

        bool ChangeOrderAlpha(int OFF_Id, bool falling);

        List<Hub> Search(int OFF_Id, bool activeOnly);

        Hub GetSingle(int OFF_Id, int HUB_Id);

        void Save(Hub mod);

        /// <summary>
        /// The Excel export returns an untyped DataSet for the office, not a list of Hub records.
        /// </summary>
        System.Data.DataSet GetAllForExcelExport(int OFF_Id);

    }
}
