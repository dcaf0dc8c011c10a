/*
 * Feeds UIElement.LostFocus into the base's OnSomeEvent; it tracks logical focus, which can stay
 * when keyboard focus moves to another focus scope.
 */
#region

using System.Windows;

#endregion

namespace Cyritia.Main.CustomControls.WeakEventManagers
{
    /// <summary>
    /// Weak-event manager for UIElement.LostFocus
    /// </summary>
    public class LostFocusWeakEventManager : SourceEventWeakEventManager<LostFocusWeakEventManager, UIElement>
    {
        private LostFocusWeakEventManager()
        {
        }

        /// <summary>
        /// Bubbles from descendants too.
        /// </summary>
        protected override void Subscribe(UIElement source) => source.LostFocus += OnSomeEvent;

        protected override void Unsubscribe(UIElement source) => source.LostFocus -= OnSomeEvent;
    }
}
