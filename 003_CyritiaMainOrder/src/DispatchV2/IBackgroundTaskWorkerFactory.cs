/*
 * Declares one parameterless Create returning a BackgroundTaskWorker.
 */
namespace Cyritia.Main.Order.DispatchV2;

public interface IBackgroundTaskWorkerFactory
{
	BackgroundTaskWorker Create();
}
