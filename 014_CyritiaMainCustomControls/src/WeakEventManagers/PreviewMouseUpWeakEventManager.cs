/*
 * Forwards UIElement.PreviewMouseUp to weak listeners, hooked when an element gets its first
 * listener and unhooked through Unsubscribe on the UI thread.
 */
#region

using System.Windows;

#endregion

namespace Cyritia.Main.CustomControls.WeakEventManagers
{
    /// <summary>
    /// Weak-event manager for UIElement.PreviewMouseUp
    /// </summary>
    public class PreviewMouseUpWeakEventManager : SourceEventWeakEventManager<PreviewMouseUpWeakEventManager, UIElement>
    {
        private PreviewMouseUpWeakEventManager()
        {
        }

        protected override void Subscribe(UIElement source) => source.PreviewMouseUp += OnSomeEvent;

        protected override void Unsubscribe(UIElement source) => source.PreviewMouseUp -= OnSomeEvent;
    }
}
