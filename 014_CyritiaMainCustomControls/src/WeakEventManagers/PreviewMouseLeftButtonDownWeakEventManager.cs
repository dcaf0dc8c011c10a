/*
 * Forwards UIElement.PreviewMouseLeftButtonDown to weak listeners, so the element does not keep
 * them alive; Handled set on the passed arguments marks the routed event handled.
 */
#region

using System.Windows;

#endregion

namespace Cyritia.Main.CustomControls.WeakEventManagers
{
    /// <summary>
    /// Weak-event manager for UIElement.PreviewMouseLeftButtonDown
    /// </summary>
    public class PreviewMouseLeftButtonDownWeakEventManager : SourceEventWeakEventManager<PreviewMouseLeftButtonDownWeakEventManager, UIElement>
    {
        /// <summary>
        /// Only the base constructs it.
        /// </summary>
        private PreviewMouseLeftButtonDownWeakEventManager()
        {
        }

        protected override void Subscribe(UIElement source) => source.PreviewMouseLeftButtonDown += OnSomeEvent;

        protected override void Unsubscribe(UIElement source) => source.PreviewMouseLeftButtonDown -= OnSomeEvent;
    }
}
