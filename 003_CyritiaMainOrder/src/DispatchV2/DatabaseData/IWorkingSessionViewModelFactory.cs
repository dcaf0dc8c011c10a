/*
 * Declares how a WorkingSessionViewModel is built from its WorkingSession model alone.
 */
using Cyritia.Main.Model.Dispatch;

namespace Cyritia.Main.Order.DispatchV2.DatabaseData
{
    public interface IWorkingSessionViewModelFactory
    {
        WorkingSessionViewModel Create(
            WorkingSession model);
    }
}
