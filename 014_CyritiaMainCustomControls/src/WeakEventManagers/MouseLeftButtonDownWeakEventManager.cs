/*
 * Feeds UIElement.MouseLeftButtonDown into the base's OnSomeEvent, through the protected Subscribe
 * and Unsubscribe hooks.
 */
#region

using System.Windows;

#endregion

namespace Cyritia.Main.CustomControls.WeakEventManagers
{
    /// <summary>
    /// Weak-event manager for UIElement.MouseLeftButtonDown
    /// </summary>
    public class MouseLeftButtonDownWeakEventManager : SourceEventWeakEventManager<MouseLeftButtonDownWeakEventManager, UIElement>
    {
        private MouseLeftButtonDownWeakEventManager()
        {
        }

        /// <summary>
        /// Added without handledEventsToo, so a press that a Button already marked Handled never
        /// arrives.
        /// </summary>
        protected override void Subscribe(UIElement source) => source.MouseLeftButtonDown += OnSomeEvent;

        protected override void Unsubscribe(UIElement source) => source.MouseLeftButtonDown -= OnSomeEvent;
    }
}
