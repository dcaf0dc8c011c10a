/*
 * Lets a TreeView run a command on double-click. Attaching a non-null DoubleClick command
 * registers a shared listener for the tree's preview double-click event. On each double-click, the
 * handler finds the TreeViewItem around the clicked element and executes the command with that
 * item's DataContext.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Cyritia.Main.CustomControls.WeakEventManagers;
using Cyritia.Main.Utility;


namespace Cyritia.Main.CustomControls.WPF
{
    [CodeIsUsed]
    public class TreeViewUtils : IWeakEventListener
    {
        #region DoubleClick

        public static void SetDoubleClick(DependencyObject target, ICommand value)
        {
            // Value is written through DoubleClickCommandProperty from this class, the same
            // property the getter and change callback use.
            target.SetValue(DoubleClickCommandProperty, value);
        }
        public static ICommand GetDoubleClick(DependencyObject target)
        {
            return (ICommand)target.GetValue(DoubleClickCommandProperty);
        }

        /// <summary>
        /// In XAML the property appears as DoubleClick, matching the name passed here and the
        /// Get/Set accessor names.
        /// </summary>
        public static DependencyProperty DoubleClickCommandProperty =
            DependencyProperty.RegisterAttached(
                "DoubleClick",
                typeof (ICommand),
                typeof (TreeViewUtils),
                new FrameworkPropertyMetadata(
                    null,
                    DoubleClickChanged));

        /// <summary>
        /// One listener instance serves every tree. The handler is static and reads the command
        /// from the sender, so the instance holds no state.
        /// </summary>
        private static readonly TreeViewUtils _handler = new TreeViewUtils();

        private static void DoubleClickChanged(
            DependencyObject target,
            DependencyPropertyChangedEventArgs e)
        {
            var treeView = target as TreeView;

            if (treeView != null)
            {
                // The listener changes only when the value crosses between null and non-null.
                // Replacing one command with another keeps the existing listener, and the handler
                // reads the current command at click time.
                if (e.NewValue != null && e.OldValue == null)
                {
                    PreviewMouseDoubleClickWeakEventManager.AddListener(treeView, _handler);
                }
                else if (e.NewValue == null && e.OldValue != null)
                {
                    PreviewMouseDoubleClickWeakEventManager.RemoveListener(treeView, _handler);
                }
            }
        }

        #endregion

        public bool ReceiveWeakEvent(Type managerType, object sender, EventArgs e)
        {
            if (managerType == typeof(PreviewMouseDoubleClickWeakEventManager))
            {
                TreeView_MouseDoubleClick(sender, e as MouseButtonEventArgs);
            }
            return true;
        }

        private static void TreeView_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            var tree = sender as TreeView;
            if (sender == null) return;
            
            HitTestResult r = VisualTreeHelper.HitTest(tree, e.GetPosition(tree));

            // The search starts from OriginalSource, the element actually clicked, so a click
            // inside an item template still resolves to its TreeViewItem. A click outside any item
            // leaves item null.
            TreeViewItem treeViewItem =
                VisualTreeHelperWrapper.FindAncestor<TreeViewItem>(e.OriginalSource as DependencyObject);

            object item = null;
            if (treeViewItem != null)
            {
                item = treeViewItem.DataContext;
            }

            var command = (ICommand)((UIElement)sender).GetValue(DoubleClickCommandProperty);
            // With no item under the click the command runs with null. CanExecute is not checked
            // first.
            command?.Execute(item);

            // The event is marked handled even when no command is set, so the double-click stops
            // routing here.
            e.Handled = true;
        }
    }
}
