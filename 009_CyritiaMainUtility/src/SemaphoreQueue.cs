/*
 * Wraps a SemaphoreSlim so callers who find no free slot each park on their own one-shot
 * semaphore, queued in arrival order; Release wakes the oldest parked caller and then frees a main
 * slot.
 */
using System.Collections.Concurrent;
using System.Threading;

namespace Cyritia.Main.Utility
{
    public class SemaphoreQueue
    {
        private readonly object _lockObject = new object();
        private readonly SemaphoreSlim _mainSemaphore;
        private readonly ConcurrentQueue<SemaphoreSlim> _semaphoreQueue = new ConcurrentQueue<SemaphoreSlim>();

        public SemaphoreQueue(int initialCount)
        {
            _mainSemaphore = new SemaphoreSlim(initialCount);
        }

        public SemaphoreQueue(int initialCount, int maxCount)
        {
            _mainSemaphore = new SemaphoreSlim(initialCount, maxCount);
        }

        public void Wait()
        {
            SemaphoreSlim tempSemaphore = null;
            lock (_lockObject)
            {
                if (_mainSemaphore.CurrentCount == 0)
                {
                    tempSemaphore = new SemaphoreSlim(0, 1);
                    _semaphoreQueue.Enqueue(tempSemaphore);
                }
            }
            // Waiting happens outside the lock so Release can take it; a woken caller still has to
            // win a main slot.
            tempSemaphore?.Wait();
            _mainSemaphore.Wait();
        }

        public void Release()
        {
            lock (_lockObject)
            {
                _semaphoreQueue.TryDequeue(out var tempSemaphore);
                tempSemaphore?.Release();
                _mainSemaphore.Release();
            }
        }
    }
}
