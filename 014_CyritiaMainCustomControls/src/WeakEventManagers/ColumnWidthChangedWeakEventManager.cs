/*
 * Feeds RadGridView.ColumnWidthChanged into OnSomeEvent of the weak-event base, through the
 * protected Subscribe and Unsubscribe hooks.
 */
#region

using System.Windows;
using Telerik.Windows.Controls;

#endregion

namespace Cyritia.Main.CustomControls.WeakEventManagers
{
    /// <summary>
    /// Weak-event manager for RadGridView.ColumnWidthChanged
    /// </summary>
    public class ColumnWidthChangedWeakEventManager : SourceEventWeakEventManager<ColumnWidthChangedWeakEventManager, RadGridView>
    {
        /// <summary>
        /// Private, so no code outside this class can create a manager with new.
        /// </summary>
        private ColumnWidthChangedWeakEventManager()
        {
        }

        protected override void Subscribe(RadGridView source) => source.ColumnWidthChanged += OnSomeEvent;

        protected override void Unsubscribe(RadGridView source) => source.ColumnWidthChanged -= OnSomeEvent;
    }
}
