/*
 * Declares the operations on TerminalPrintingPlace records, addressed by TPP_Id. GetNew, Search
 * and GetSingle also take a HUB_Id, while the active, delete and ordering members use only TPP_Id.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Registers
{
    public interface ITerminalPrintingPlace
    {
        TerminalPrintingPlace GetNew(int OFF_Id, int HUB_Id);
        bool SetActive(int OFF_Id, int TPP_Id, bool TPP_Active);
        bool CheckDelete(int OFF_Id, int TPP_Id);
        bool Delete(int OFF_Id, int TPP_Id);
        bool ChangeOrder(int OFF_Id, int TPP_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        List<TerminalPrintingPlace> Search(int OFF_Id, int HUB_Id, bool activeOnly);
        TerminalPrintingPlace GetSingle(int OFF_Id, int TPP_Id, int HUB_Id);
        void Save(TerminalPrintingPlace? mod);
    }
}
