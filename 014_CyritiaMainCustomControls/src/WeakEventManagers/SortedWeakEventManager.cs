/*
 * Forwards RadGridView.Sorted to weak listeners; the grid holds a reference to this manager only,
 * so listeners can be collected while the grid lives.
 */
#region

using System.Windows;
using Telerik.Windows.Controls;

#endregion

namespace Cyritia.Main.CustomControls.WeakEventManagers
{
    /// <summary>
    /// Weak-event manager for RadGridView.Sorted
    /// </summary>
    public class SortedWeakEventManager : SourceEventWeakEventManager<SortedWeakEventManager, RadGridView>
    {
        private SortedWeakEventManager()
        {
        }

        protected override void Subscribe(RadGridView source) => source.Sorted += OnSomeEvent;

        protected override void Unsubscribe(RadGridView source) => source.Sorted -= OnSomeEvent;
    }
}
