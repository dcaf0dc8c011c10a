/*
 * Forwards Control.PreviewMouseDoubleClick to weak listeners by hooking OnSomeEvent onto each
 * control through the base class.
 */
#region

using System.Windows;
using System.Windows.Controls;

#endregion

namespace Cyritia.Main.CustomControls.WeakEventManagers
{
    /// <summary>
    /// Weak-event manager for Control.PreviewMouseDoubleClick
    /// </summary>
    public class PreviewMouseDoubleClickWeakEventManager : SourceEventWeakEventManager<PreviewMouseDoubleClickWeakEventManager, Control>
    {
        /// <summary>
        /// Private; the base creates each thread's instance through Activator with non-public
        /// access.
        /// </summary>
        private PreviewMouseDoubleClickWeakEventManager()
        {
        }

        protected override void Subscribe(Control source) => source.PreviewMouseDoubleClick += OnSomeEvent;

        protected override void Unsubscribe(Control source) => source.PreviewMouseDoubleClick -= OnSomeEvent;
    }
}
