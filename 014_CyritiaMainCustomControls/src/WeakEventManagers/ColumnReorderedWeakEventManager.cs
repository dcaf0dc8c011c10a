/*
 * Feeds RadGridView.ColumnReordered into OnSomeEvent of the weak-event base, through these
 * protected hooks.
 */
#region

using System.Windows;
using Telerik.Windows.Controls;

#endregion

namespace Cyritia.Main.CustomControls.WeakEventManagers
{
    /// <summary>
    /// Weak-event manager for RadGridView.ColumnReordered
    /// </summary>
    public class ColumnReorderedWeakEventManager : SourceEventWeakEventManager<ColumnReorderedWeakEventManager, RadGridView>
    {
        private ColumnReorderedWeakEventManager()
        {
        }

        /// <summary>
        /// Each call adds another handler, so two unmatched calls run OnSomeEvent twice.
        /// </summary>
        protected override void Subscribe(RadGridView source) => source.ColumnReordered += OnSomeEvent;

        protected override void Unsubscribe(RadGridView source) => source.ColumnReordered -= OnSomeEvent;
    }
}
