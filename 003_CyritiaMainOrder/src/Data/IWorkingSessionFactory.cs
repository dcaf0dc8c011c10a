/*
 * Declares one parameterless Create method that returns a WorkingSession.
 */
using Cyritia.Main.Model.Dispatch;

namespace Cyritia.Main.Order.Data;

public interface IWorkingSessionFactory
{
	WorkingSession Create();
}
