/*
 * Declares TerminalPrintingPlace records that belong to a hub, given as HUB_Id. GetNew, Search and
 * GetSingle take the hub id with OFF_Id. SetActive, CheckDelete, Delete and ChangeOrder address a
 * place by TPP_Id alone, and no SetDefault is declared.
 */
using Cyritia.Main.Model;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Interfaces.Registers
{
    public interface ITerminalPrintingPlace
    {
        bool BeginTransaction();

        bool CommitTransaction();

        void RollbackTransaction();

        TerminalPrintingPlace GetNew(int OFF_Id, int HUB_Id);

        bool SetActive(int OFF_Id, int TPP_Id, bool TPP_Active);

        bool CheckDelete(int OFF_Id, int TPP_Id);

        bool Delete(int OFF_Id, int TPP_Id);

        bool ChangeOrder(int OFF_Id, int TPP_Id, bool Up);

        bool ChangeOrderAlpha(int OFF_Id, bool falling);

        List<TerminalPrintingPlace> Search(int OFF_Id, int HUB_Id, bool activeOnly);

        TerminalPrintingPlace GetSingle(int OFF_Id, int TPP_Id, int HUB_Id);

        void Save(TerminalPrintingPlace mod);
    }
}
