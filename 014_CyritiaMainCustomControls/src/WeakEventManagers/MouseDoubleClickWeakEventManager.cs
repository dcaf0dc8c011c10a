#region

using System.Windows;
using System.Windows.Controls;

#endregion

namespace Cyritia.Main.CustomControls.WeakEventManagers
{
    /// <summary>
    /// Weak-event manager for Control.MouseDoubleClick Used by grids, lists and buttons that run a command on double click.
    /// </summary>
    public class MouseDoubleClickWeakEventManager : SourceEventWeakEventManager<MouseDoubleClickWeakEventManager, Control>
    {
        private MouseDoubleClickWeakEventManager()
        {
        }

        protected override void Subscribe(Control source) => source.MouseDoubleClick += OnSomeEvent;

        protected override void Unsubscribe(Control source) => source.MouseDoubleClick -= OnSomeEvent;
    }
}
