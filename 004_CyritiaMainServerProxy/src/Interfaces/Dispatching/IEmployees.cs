/*
 * Declares employee-level dispatch actions: setting stay time, clearing the position, or setting a
 * manual empty time. Each returns a DataContainer.
 */
using Cyritia.Main.Model.Dispatch;

using System;

namespace Cyritia.Main.ServerProxy.Interfaces.Dispatching
{
    public interface IEmployees
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        DataContainer SetStayTime(int OFF_Id, int EMP_Id, int EMP_StayTime);
        DataContainer ClearPosition(int OFF_Id, int EMP_Id);
        DataContainer SetManualEmptyTime(int OFF_Id, int EMP_Id, DateTime emptyTime);
    }
}
