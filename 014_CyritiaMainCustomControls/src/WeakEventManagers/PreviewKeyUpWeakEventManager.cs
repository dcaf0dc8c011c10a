/*
 * Feeds UIElement.PreviewKeyUp into the base's OnSomeEvent; it tunnels from the root to the
 * focused element ahead of KeyUp.
 */
#region

using System.Windows;

#endregion

namespace Cyritia.Main.CustomControls.WeakEventManagers
{
    /// <summary>
    /// Weak-event manager for UIElement.PreviewKeyUp
    /// </summary>
    public class PreviewKeyUpWeakEventManager : SourceEventWeakEventManager<PreviewKeyUpWeakEventManager, UIElement>
    {
        private PreviewKeyUpWeakEventManager()
        {
        }

        /// <summary>
        /// Each call adds one more handler, so pair it with one Unsubscribe.
        /// </summary>
        protected override void Subscribe(UIElement source) => source.PreviewKeyUp += OnSomeEvent;

        protected override void Unsubscribe(UIElement source) => source.PreviewKeyUp -= OnSomeEvent;
    }
}
