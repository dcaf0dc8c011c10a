/*
 * Feeds UIElement.LostKeyboardFocus into the base's OnSomeEvent; unlike LostFocus, it fires
 * whenever keyboard focus leaves.
 */
#region

using System.Windows;

#endregion

namespace Cyritia.Main.CustomControls.WeakEventManagers
{
    /// <summary>
    /// Weak-event manager for UIElement.LostKeyboardFocus
    /// </summary>
    public class LostKeyboardFocusWeakEventManager : SourceEventWeakEventManager<LostKeyboardFocusWeakEventManager, UIElement>
    {
        private LostKeyboardFocusWeakEventManager()
        {
        }

        /// <summary>
        /// Bubbles, so a descendant losing keyboard focus raises it here too.
        /// </summary>
        protected override void Subscribe(UIElement source) => source.LostKeyboardFocus += OnSomeEvent;

        protected override void Unsubscribe(UIElement source) => source.LostKeyboardFocus -= OnSomeEvent;
    }
}
