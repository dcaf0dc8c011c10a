/*
 * Feeds RadGridView.Pasting into the base's OnSomeEvent, through the protected Subscribe and
 * Unsubscribe hooks.
 */
#region

using System.Windows;
using Telerik.Windows.Controls;

#endregion

namespace Cyritia.Main.CustomControls.WeakEventManagers
{
    /// <summary>
    /// Weak-event manager for RadGridView.Pasting
    /// </summary>
    public class PastingWeakEventManager : SourceEventWeakEventManager<PastingWeakEventManager, RadGridView>
    {
        /// <summary>
        /// Private, so no code outside this class can construct a manager with new.
        /// </summary>
        private PastingWeakEventManager()
        {
        }

        protected override void Subscribe(RadGridView source) => source.Pasting += OnSomeEvent;

        protected override void Unsubscribe(RadGridView source) => source.Pasting -= OnSomeEvent;
    }
}
