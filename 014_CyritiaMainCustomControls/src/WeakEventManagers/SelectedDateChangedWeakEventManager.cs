/*
 * Forwards RadDateTimePicker.SelectionChanged to weak listeners, passing the picker as sender and
 * the event's own arguments object.
 */
#region

using System.Windows;
using Telerik.Windows.Controls;

#endregion

namespace Cyritia.Main.CustomControls.WeakEventManagers
{
    /// <summary>
    /// Weak-event manager for RadDateTimePicker.SelectionChanged: the date picked changes.
    /// </summary>
    public class SelectedDateChangedWeakEventManager : SourceEventWeakEventManager<SelectedDateChangedWeakEventManager, RadDateTimePicker>
    {
        private SelectedDateChangedWeakEventManager()
        {
        }

        /// <summary>
        /// Subscribe and Unsubscribe must name the same event, or the handler stays on the picker
        /// after the last listener leaves.
        /// </summary>
        protected override void Subscribe(RadDateTimePicker source) => source.SelectionChanged += OnSomeEvent;

        protected override void Unsubscribe(RadDateTimePicker source) => source.SelectionChanged -= OnSomeEvent;
    }
}
