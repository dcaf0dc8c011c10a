/*
 * Declares TerminalMessage records scoped by OFF_Id and addressed by TME_Id. It has begin, commit
 * and rollback, GetNew, SetDefault returning a list, SetActive, CheckDelete, Delete, ChangeOrder
 * with an Up flag, ChangeOrderAlpha with a falling flag, Search, GetSingle and Save.
 */
using Cyritia.Main.Model;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Interfaces.Registers
{
    public interface ITerminalMessage
    {
        bool BeginTransaction();

        bool CommitTransaction();

        void RollbackTransaction();

        TerminalMessage GetNew(int OFF_Id);

        List<TerminalMessage> SetDefault(int OFF_Id, int TME_Id);

        bool SetActive(int OFF_Id, int TME_Id, bool TME_Active);

        bool CheckDelete(int OFF_Id, int TME_Id);

        bool Delete(int OFF_Id, int TME_Id);

        bool ChangeOrder(int OFF_Id, int TME_Id, bool Up);

        bool ChangeOrderAlpha(int OFF_Id, bool falling);

        List<TerminalMessage> Search(int OFF_Id, bool activeOnly);

        TerminalMessage GetSingle(int OFF_Id, int TME_Id);

        void Save(TerminalMessage mod);
    }
}
