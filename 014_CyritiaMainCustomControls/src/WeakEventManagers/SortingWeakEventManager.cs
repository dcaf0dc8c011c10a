/*
 * Forwards RadGridView.Sorting to weak listeners; they receive the grid's own arguments object, so
 * what a listener changes on it reaches the grid.
 */
#region

using System.Windows;
using Telerik.Windows.Controls;

#endregion

namespace Cyritia.Main.CustomControls.WeakEventManagers
{
    /// <summary>
    /// Weak-event manager for RadGridView.Sorting
    /// </summary>
    public class SortingWeakEventManager : SourceEventWeakEventManager<SortingWeakEventManager, RadGridView>
    {
        private SortingWeakEventManager()
        {
        }

        protected override void Subscribe(RadGridView source) => source.Sorting += OnSomeEvent;

        protected override void Unsubscribe(RadGridView source) => source.Sorting -= OnSomeEvent;
    }
}
