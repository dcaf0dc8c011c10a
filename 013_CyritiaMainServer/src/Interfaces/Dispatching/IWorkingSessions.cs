/*
 * Declares session reads by WSE_Id; one variant also creates a driver message.
 */
using Cyritia.Main.Model.Dispatch;

namespace Cyritia.Main.Server.Interfaces.Dispatching
{
    public interface IWorkingSessions
    {
        DataContainer GetSingle(int OFF_Id, int WSE_Id);
        DataContainer GetSingleAndCreateDriverMessage(int OFF_Id, int WSE_Id);
    }
}
