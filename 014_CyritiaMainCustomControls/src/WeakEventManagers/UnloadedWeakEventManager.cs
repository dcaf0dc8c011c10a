/*
 * Forwards FrameworkElement.Unloaded to weak listeners, so code can react to an element leaving
 * the tree without the element keeping that code alive.
 */
#region

using System.Windows;

#endregion

namespace Cyritia.Main.CustomControls.WeakEventManagers
{
    /// <summary>
    /// Weak-event manager for FrameworkElement.Unloaded
    /// </summary>
    public class UnloadedWeakEventManager : SourceEventWeakEventManager<UnloadedWeakEventManager, FrameworkElement>
    {
        private UnloadedWeakEventManager()
        {
        }

        protected override void Subscribe(FrameworkElement source) => source.Unloaded += OnSomeEvent;

        protected override void Unsubscribe(FrameworkElement source) => source.Unloaded -= OnSomeEvent;
    }
}
