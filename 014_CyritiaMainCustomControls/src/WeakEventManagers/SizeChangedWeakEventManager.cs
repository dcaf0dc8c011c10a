/*
 * Forwards FrameworkElement.SizeChanged to weak listeners; OnSomeEvent hands them the
 * SizeChangedEventArgs unchanged, with the old and the new size.
 */
#region

using System.Windows;

#endregion

namespace Cyritia.Main.CustomControls.WeakEventManagers
{
    /// <summary>
    /// Weak-event manager for FrameworkElement.SizeChanged
    /// </summary>
    public class SizeChangedWeakEventManager : SourceEventWeakEventManager<SizeChangedWeakEventManager, FrameworkElement>
    {
        /// <summary>
        /// Built only by the base, once per thread.
        /// </summary>
        private SizeChangedWeakEventManager()
        {
        }

        protected override void Subscribe(FrameworkElement source) => source.SizeChanged += OnSomeEvent;

        protected override void Unsubscribe(FrameworkElement source) => source.SizeChanged -= OnSomeEvent;
    }
}
