/*
 * Declares Holiday records scoped by OFF_Id and addressed by HOL_Id. It has a transaction trio,
 * GetNew, SetDefault returning a list, SetActive, CheckDelete, Delete, two ordering calls,
 * GetSingle and Save.
 */
using Cyritia.Main.Model;
using System;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Interfaces.Registers
{
    public interface IHoliday
    {
        bool BeginTransaction();

        bool CommitTransaction();

        void RollbackTransaction();

        Holiday GetNew(int OFF_Id);

        List<Holiday> SetDefault(int OFF_Id, int HOL_Id);

        bool SetActive(int OFF_Id, int HOL_Id, bool HOL_Active);

        bool CheckDelete(int OFF_Id, int HOL_Id);

        bool Delete(int OFF_Id, int HOL_Id);

        bool ChangeOrder(int OFF_Id, int HOL_Id, bool Up);

        bool ChangeOrderAlpha(int OFF_Id, bool falling);

        /// <summary>
        /// Search takes a searchMode string, a nullable dateFrom, a name and an activeOnly flag.
        /// </summary>
        List<Holiday> Search(int OFF_Id, string searchMode, DateTime? dateFrom, string name, bool activeOnly);

        Holiday GetSingle(int OFF_Id, int HOL_Id);

        void Save(Holiday mod);
    }
}
