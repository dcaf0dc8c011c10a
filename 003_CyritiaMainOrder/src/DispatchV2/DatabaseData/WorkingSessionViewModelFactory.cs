/*
 * Creates working session view models around given records, passing each the logger and cache the
 * factory was constructed with.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.DispatchV2.DatabaseData;

public class WorkingSessionViewModelFactory(ICyritiaLogger cyritiaLogger, ICache cache) : IWorkingSessionViewModelFactory
{
    public WorkingSessionViewModel Create(WorkingSession model)
    {
        return new WorkingSessionViewModel(cyritiaLogger, cache, model);
    }
}
