/*
 * Feeds DataGrid.PreparingCellForEdit, raised as a cell enters edit mode with its editing element
 * built, into the base's OnSomeEvent.
 */
#region

using System.Windows;
using System.Windows.Controls;

#endregion

namespace Cyritia.Main.CustomControls.WeakEventManagers
{
    /// <summary>
    /// Weak-event manager for DataGrid.PreparingCellForEdit
    /// </summary>
    public class PreparingCellForEditWeakEventManager : SourceEventWeakEventManager<PreparingCellForEditWeakEventManager, DataGrid>
    {
        private PreparingCellForEditWeakEventManager()
        {
        }

        /// <summary>
        /// Each += adds one more OnSomeEvent call per edit.
        /// </summary>
        protected override void Subscribe(DataGrid source) => source.PreparingCellForEdit += OnSomeEvent;

        protected override void Unsubscribe(DataGrid source) => source.PreparingCellForEdit -= OnSomeEvent;
    }
}
