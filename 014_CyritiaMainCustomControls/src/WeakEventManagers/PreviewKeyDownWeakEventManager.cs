/*
 * Feeds UIElement.PreviewKeyDown into the base's OnSomeEvent; it tunnels down to the focused
 * element before any KeyDown handler runs.
 */
#region

using System.Windows;

#endregion

namespace Cyritia.Main.CustomControls.WeakEventManagers
{
    /// <summary>
    /// Weak-event manager for UIElement.PreviewKeyDown
    /// </summary>
    public class PreviewKeyDownWeakEventManager : SourceEventWeakEventManager<PreviewKeyDownWeakEventManager, UIElement>
    {
        private PreviewKeyDownWeakEventManager()
        {
        }

        /// <summary>
        /// Added without handledEventsToo, so it is skipped once an outer handler set Handled.
        /// </summary>
        protected override void Subscribe(UIElement source) => source.PreviewKeyDown += OnSomeEvent;

        protected override void Unsubscribe(UIElement source) => source.PreviewKeyDown -= OnSomeEvent;
    }
}
