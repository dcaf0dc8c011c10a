/*
 * Forwards UIElement.PreviewMouseDown to weak listeners; the base class calls Subscribe and
 * Unsubscribe on the UI thread as listeners come and go.
 */
#region

using System.Windows;

#endregion

namespace Cyritia.Main.CustomControls.WeakEventManagers
{
    /// <summary>
    /// Weak-event manager for UIElement.PreviewMouseDown
    /// </summary>
    public class PreviewMouseDownWeakEventManager : SourceEventWeakEventManager<PreviewMouseDownWeakEventManager, UIElement>
    {
        private PreviewMouseDownWeakEventManager()
        {
        }

        /// <summary>
        /// The MouseButtonEventHandler accepts OnSomeEvent because a method group may take a wider
        /// EventArgs parameter.
        /// </summary>
        protected override void Subscribe(UIElement source) => source.PreviewMouseDown += OnSomeEvent;

        protected override void Unsubscribe(UIElement source) => source.PreviewMouseDown -= OnSomeEvent;
    }
}
