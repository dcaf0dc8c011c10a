/*
 * Declares updates to one employee: stay time, clearing the position and setting a manual empty
 * time. Each returns a DataContainer.
 */
using Cyritia.Main.Model.Dispatch;

namespace Cyritia.Main.Server.Interfaces.Dispatching;

public interface IEmployees
{
    DataContainer SetStayTime(int OFF_Id, int EMP_Id, int EMP_StayTime);
    DataContainer ClearPosition(int OFF_Id, int EMP_Id);
    DataContainer SetManualEmptyTime(int OFF_Id, int EMP_Id, DateTime emptyTime);
}
