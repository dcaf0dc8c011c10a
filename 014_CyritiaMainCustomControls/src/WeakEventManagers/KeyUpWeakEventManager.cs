/*
 * Feeds UIElement.KeyUp into the base's OnSomeEvent, including key releases that bubble up from
 * focused descendants.
 */
#region

using System.Windows;

#endregion

namespace Cyritia.Main.CustomControls.WeakEventManagers
{
    /// <summary>
    /// Weak-event manager for UIElement.KeyUp
    /// </summary>
    public class KeyUpWeakEventManager : SourceEventWeakEventManager<KeyUpWeakEventManager, UIElement>
    {
        private KeyUpWeakEventManager()
        {
        }

        protected override void Subscribe(UIElement source) => source.KeyUp += OnSomeEvent;

        /// <summary>
        /// Removing a routed handler that was never added does nothing.
        /// </summary>
        protected override void Unsubscribe(UIElement source) => source.KeyUp -= OnSomeEvent;
    }
}
