/*
 * Forwards RadGridView.SelectedCellsChanged to weak listeners; a source of another type fails the
 * base's cast with InvalidCastException.
 */
#region

using System.Windows;
using Telerik.Windows.Controls;

#endregion

namespace Cyritia.Main.CustomControls.WeakEventManagers
{
    /// <summary>
    /// Weak-event manager for RadGridView.SelectedCellsChanged
    /// </summary>
    public class SelectedCellsChangedWeakEventManager : SourceEventWeakEventManager<SelectedCellsChangedWeakEventManager, RadGridView>
    {
        private SelectedCellsChangedWeakEventManager()
        {
        }

        /// <summary>
        /// Runs on the UI thread; from another thread its errors are logged, not thrown.
        /// </summary>
        protected override void Subscribe(RadGridView source) => source.SelectedCellsChanged += OnSomeEvent;

        protected override void Unsubscribe(RadGridView source) => source.SelectedCellsChanged -= OnSomeEvent;
    }
}
