/*
 * Forwards Selector.SelectionChanged to weak listeners, so it serves ListBox, ComboBox and any
 * other selector through the base's per-thread manager.
 */
#region

using System.Windows;
using System.Windows.Controls.Primitives;

#endregion

namespace Cyritia.Main.CustomControls.WeakEventManagers
{
    /// <summary>
    /// Weak-event manager for Selector.SelectionChanged
    /// </summary>
    public class SelectionChangedWeakEventManager : SourceEventWeakEventManager<SelectionChangedWeakEventManager, Selector>
    {
        /// <summary>
        /// Private; callers go through the static AddListener and RemoveListener of the base.
        /// </summary>
        private SelectionChangedWeakEventManager()
        {
        }

        protected override void Subscribe(Selector source) => source.SelectionChanged += OnSomeEvent;

        protected override void Unsubscribe(Selector source) => source.SelectionChanged -= OnSomeEvent;
    }
}
