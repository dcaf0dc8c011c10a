// Stands in for WeakEventSource<T> of the WeakEvent package, which NuGet does not serve here.
using System.Reflection;

namespace WeakEvent;

/// <summary>
/// Event source that holds its subscribers weakly: a handler does not keep its target alive, and
/// handlers whose target was collected are dropped.
/// </summary>
public class WeakEventSource<TEventArgs>
{
    private readonly List<(WeakReference? Target, MethodInfo Method, EventHandler<TEventArgs>? Static)> _handlers = new();

    public void Subscribe(EventHandler<TEventArgs> handler)
    {
        if (handler == null)
        {
            return;
        }
        lock (_handlers)
        {
            foreach (var d in handler.GetInvocationList().Cast<EventHandler<TEventArgs>>())
            {
                _handlers.Add(d.Target == null ? (null, d.Method, d) : (new WeakReference(d.Target), d.Method, null));
            }
        }
    }

    public void Unsubscribe(EventHandler<TEventArgs> handler)
    {
        if (handler == null)
        {
            return;
        }
        lock (_handlers)
        {
            foreach (var d in handler.GetInvocationList())
            {
                // Removes the last matching subscription, as removing from a normal event does.
                var i = _handlers.FindLastIndex(h => h.Method == d.Method && (h.Target == null ? d.Target == null : ReferenceEquals(h.Target.Target, d.Target)));
                if (i >= 0)
                {
                    _handlers.RemoveAt(i);
                }
            }
        }
    }

    public void Raise(object? sender, TEventArgs args)
    {
        List<Action> calls = new();
        lock (_handlers)
        {
            _handlers.RemoveAll(h => h.Target != null && !h.Target.IsAlive);
            foreach (var h in _handlers)
            {
                if (h.Static != null)
                {
                    var s = h.Static;
                    calls.Add(() => s(sender, args));
                }
                else if (h.Target!.Target is { } target)
                {
                    var d = (EventHandler<TEventArgs>)Delegate.CreateDelegate(typeof(EventHandler<TEventArgs>), target, h.Method);
                    calls.Add(() => d(sender, args));
                }
            }
        }
        foreach (var call in calls)
        {
            call();
        }
    }
}
