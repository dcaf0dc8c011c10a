/*
 * Declares a single bool-returning call that records a print request, whose kind is given by a
 * PRQ_Type value.
 */
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Order.DispatchV2.Action
{
    public interface ITerminalAction
    {
        bool RegisterPrintRequest(
            int OFF_Id,
            int HUB_Id,
            int TPP_Id,
            int DEL_Id,
            int PAC_Id,
            PRQ_Type printRequestType);
    }
}
