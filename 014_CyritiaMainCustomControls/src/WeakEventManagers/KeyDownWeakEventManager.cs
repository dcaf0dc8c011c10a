/*
 * Feeds UIElement.KeyDown into the base's OnSomeEvent; the event bubbles, so keys pressed in
 * focused descendants arrive too.
 */
#region

using System.Windows;

#endregion

namespace Cyritia.Main.CustomControls.WeakEventManagers
{
    /// <summary>
    /// Weak-event manager for UIElement.KeyDown
    /// </summary>
    public class KeyDownWeakEventManager : SourceEventWeakEventManager<KeyDownWeakEventManager, UIElement>
    {
        private KeyDownWeakEventManager()
        {
        }

        /// <summary>
        /// Added without handledEventsToo, so it is skipped once an earlier handler set Handled.
        /// </summary>
        protected override void Subscribe(UIElement source) => source.KeyDown += OnSomeEvent;

        protected override void Unsubscribe(UIElement source) => source.KeyDown -= OnSomeEvent;
    }
}
