/*
 * Feeds UIElement.MouseMove into the base's OnSomeEvent, which then runs on every pointer move
 * over the element or its descendants.
 */
#region

using System.Windows;

#endregion

namespace Cyritia.Main.CustomControls.WeakEventManagers
{
    /// <summary>
    /// Weak-event manager for UIElement.MouseMove
    /// </summary>
    public class MouseMoveWeakEventManager : SourceEventWeakEventManager<MouseMoveWeakEventManager, UIElement>
    {
        private MouseMoveWeakEventManager()
        {
        }

        protected override void Subscribe(UIElement source) => source.MouseMove += OnSomeEvent;

        /// <summary>
        /// Removes one attached copy per call.
        /// </summary>
        protected override void Unsubscribe(UIElement source) => source.MouseMove -= OnSomeEvent;
    }
}
