/*
 * Feeds FrameworkElement.Loaded into the base's OnSomeEvent, through the protected Subscribe and
 * Unsubscribe hooks.
 */
#region

using System.Windows;

#endregion

namespace Cyritia.Main.CustomControls.WeakEventManagers
{
    /// <summary>
    /// Weak-event manager for FrameworkElement.Loaded
    /// </summary>
    public class LoadedWeakEventManager : SourceEventWeakEventManager<LoadedWeakEventManager, FrameworkElement>
    {
        private LoadedWeakEventManager()
        {
        }

        /// <summary>
        /// Loaded can fire again when the element is removed from the tree and added back.
        /// </summary>
        protected override void Subscribe(FrameworkElement source) => source.Loaded += OnSomeEvent;

        protected override void Unsubscribe(FrameworkElement source) => source.Loaded -= OnSomeEvent;
    }
}
