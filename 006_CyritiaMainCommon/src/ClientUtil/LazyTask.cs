/*
 * Runs an action once after a delay that counts from the most recent trigger, and can report
 * progress while it waits. TriggerTask starts a background wait unless an earlier one is still
 * pending, in which case it only moves the trigger time. That moved time extends the wait only
 * when a progress callback is set. Cancelling the shared token ends the wait early, and the action
 * then runs.
 */
using Cyritia.Main.AdjustedTime;

namespace Cyritia.Main.Common.ClientUtil;

public class LazyTask {
    public int Delay { get; private set; }
    private int _progressPercentage;
    public int ProgressPercentage {
        get => _progressPercentage;
        set {
            if (_progressPercentage != value) {
                _progressPercentage = value;
            }
        }
    }
    private Action Action { get; set; }
    private Action? _reportProgressAction { get; set; } = null;
    public bool ProgressVisible {
        get => ProgressPercentage > 0;
    }

    public CancellationTokenSource CancellationTokenSource = new CancellationTokenSource();
    private Task? _task = null;
    private DateTime _triggerTime;

    public LazyTask(Action lazyAction, int delay, Action? reportProgressAction = null) {
        Delay = delay;
        _progressPercentage = 0;
        Action = lazyAction;
        _reportProgressAction = reportProgressAction;
    }

    private async Task WaitThenAction() {
        Task task = Task.Run(async () => {
            try {
                CancellationToken cancelWaitingToken = CancellationTokenSource.Token;
                if (_reportProgressAction != null) {
                    // Polls ten times over the delay, capped at 50 ms per step; a 300 ms delay
                    // polls every 30 ms and a 2000 ms delay every 50 ms.
                    int stepDelay = Math.Min(50, Delay / 10);
                    double elapsedMilliseconds = 0;
                    while (elapsedMilliseconds < Delay && !cancelWaitingToken.IsCancellationRequested) {
                        await Task.Delay(stepDelay, cancelWaitingToken);
                        // Elapsed time is measured from _triggerTime, so a retrigger during the
                        // wait restarts the count; 150 ms into a 300 ms delay reports 50.
                        elapsedMilliseconds = Time.Now.Subtract(_triggerTime).TotalMilliseconds;
                        SetPercentage((int)((elapsedMilliseconds / Delay) * 100));
                    }
                }
                else {
                    await Task.Delay(Delay, cancelWaitingToken);
                }
            }
            catch (TaskCanceledException) { }
        });
        await task;

        if (task.IsFaulted) {
            throw task.Exception!;
        }
        
        if (task.IsCompleted || task.IsCanceled) {
            Action.Invoke();
            // Setting the percentage back to zero makes ProgressVisible false once the action has
            // run.
            SetPercentage(0);
        }
    }

    public void TriggerTask(bool forceNow = false) {
        _triggerTime = Time.Now;
        if (_task == null) {
            if (CancellationTokenSource == null) {
                CancellationTokenSource = new CancellationTokenSource();
            }
            _task = Task.Run(async () => {
                await WaitThenAction().ConfigureAwait(false);
            });
        }
        else {
            // While the earlier task is still pending, no new task is started and only the trigger
            // time changes.
            switch (_task.Status) {
                case TaskStatus.Canceled:
                case TaskStatus.RanToCompletion:
                case TaskStatus.Faulted: {
                    _task?.Dispose();
                    CancellationTokenSource = new CancellationTokenSource();
                    _task = Task.Run(async () => {
                        await WaitThenAction().ConfigureAwait(false);
                    });

                    break;
                }
            }
        }

        // Forcing cancels the wait so the pending action runs at once.
        if (forceNow) {
            CancellationTokenSource.Cancel();
        }
    }

    public void Reset() {
        CancellationTokenSource.Cancel();
        _task = null;
        // Left null so the next TriggerTask creates a fresh token source before starting a task.
        CancellationTokenSource = null!;
    }

    private void SetPercentage(int i) {
        ProgressPercentage = i;
        _reportProgressAction?.Invoke();
    }

    public void Clear() {
        if (CancellationTokenSource != null) {
            CancellationTokenSource.Cancel();
            CancellationTokenSource.Dispose();
        }
        if (_task != null && _task.IsCompleted) {
            _task.Dispose();
        }
        _task = null;
        Action = null!;
        _reportProgressAction = null;
    }
}
