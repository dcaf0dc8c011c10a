using System.Collections.Concurrent;
using System.Diagnostics;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.DispatchV2
{
    /// <summary>
    /// Runs queued tasks once the queue has been quiet for a task's delay, or at the latest its
    /// maximum delay after it was first queued. Queuing a task under a key that is already waiting
    /// only moves its run time.
    /// </summary>
    public class BackgroundTaskWorker
    {
        private readonly ICyritiaLogger _cyritiaLogger;
        private readonly ConcurrentDictionary<string, QueuedTask> _tasks = new();
        private Timer _timer;

        private sealed class QueuedTask
        {
            public System.Action Run;
            public long RunAt;
            public long RunAtLatest;
        }

        public BackgroundTaskWorker(ICyritiaLogger cyritiaLogger)
        {
            _cyritiaLogger = cyritiaLogger;
        }

        public void Enqueue(string key, System.Action action, int delayMilliseconds, int maxDelayMilliseconds)
        {
            var now = Stopwatch.GetTimestamp();
            _tasks.AddOrUpdate(key,
                _ => new QueuedTask { Run = action, RunAt = now + Ticks(delayMilliseconds), RunAtLatest = now + Ticks(maxDelayMilliseconds) },
                (_, queued) => { queued.Run = action; queued.RunAt = Math.Min(now + Ticks(delayMilliseconds), queued.RunAtLatest); return queued; });
        }

        public void Start()
        {
            _timer ??= new Timer(_ => RunDueTasks(false), null, 100, 100);
        }

        public void Stop()
        {
            _timer?.Dispose();
            _timer = null;
        }

        /// <summary>
        /// Runs every waiting task now.
        /// </summary>
        public void RunAllTasks()
        {
            RunDueTasks(true);
        }

        private void RunDueTasks(bool all)
        {
            var now = Stopwatch.GetTimestamp();
            foreach (var pair in _tasks)
            {
                if ((all || pair.Value.RunAt <= now) && _tasks.TryRemove(pair.Key, out var task))
                {
                    try
                    {
                        task.Run();
                    }
                    catch (Exception ex)
                    {
                        _cyritiaLogger.LogError(ex, pair.Key);
                    }
                }
            }
        }

        private static long Ticks(int milliseconds) => milliseconds * Stopwatch.Frequency / 1000;
    }
}
