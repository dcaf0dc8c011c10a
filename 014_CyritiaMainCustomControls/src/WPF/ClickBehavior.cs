/*
 * Defines two attached properties, EnterPressCommand and DoubleClick, that run an ICommand when
 * Enter is pressed in a ListView or when a ListView or ListViewItem is double-clicked. The
 * property-changed callbacks subscribe a shared static listener through weak event managers when
 * the value goes from null to non-null, and unsubscribe on the reverse change. Replacing one
 * command with another leaves the subscription as it is. Enter passes the ListView's selected
 * item. A double click passes the clicked item's content, or null. ListViewItem double clicks go
 * to a nested listener.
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
    public class ClickBehavior : IWeakEventListener
    {
        /// <summary>
        /// One shared instance listens for every ListView target, and the nested handler listens
        /// for every ListViewItem.
        /// </summary>
        private static readonly ClickBehavior _handler = new ClickBehavior();
        private static readonly ListViewItemHandler _listViewItemHandler = new ListViewItemHandler();
        
        public static readonly DependencyProperty EnterPressCommandProperty = DependencyProperty.RegisterAttached("EnterPressCommand",
            typeof(ICommand), typeof(ClickBehavior), new PropertyMetadata(null, OnEnterPressCommandPropertyChanged));
        public static ICommand GetEnterPressCommand(DependencyObject d)
        {
            return (ICommand)d.GetValue(EnterPressCommandProperty);
        }
        public static void SetEnterPressCommand(DependencyObject d, ICommand value)
        {
            d.SetValue(EnterPressCommandProperty, value);
        }
        /// <summary>
        /// Only ListView targets subscribe. Any exception here is logged through Util.LogError and
        /// not rethrown.
        /// </summary>
        private static void OnEnterPressCommandPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                var lv = d as ListView;
                if (lv != null)
                {
                    if (e.NewValue != null && e.OldValue == null)
                    {
                        KeyDownWeakEventManager.AddListener(d, _handler);
                    }
                    else if (e.NewValue == null && e.OldValue != null)
                    {
                        KeyDownWeakEventManager.RemoveListener(d, _handler);
                    }
                }
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
            }
        }
        /// <summary>
        /// Keys other than Enter are ignored. The command is read back from the sender, and a null
        /// selection is passed as null.
        /// </summary>
        private static void lvw_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key != Key.Enter)
            {
                return;
            }
            var d = (DependencyObject)sender;

            var lv = d as ListView;
            object selectedItem = null;
            if (lv.SelectedItem != null)
            {
                selectedItem = lv.SelectedItem;
            }
            ((ICommand)(((UIElement)sender)).GetValue(EnterPressCommandProperty)).Execute(selectedItem);
        }

        /// <summary>
        /// Registered under the name "DoubleClick", which matches the GetDoubleClick and
        /// SetDoubleClick accessors.
        /// </summary>
        public static DependencyProperty DoubleClickCommandProperty = DependencyProperty.RegisterAttached("DoubleClick",
            typeof(ICommand), typeof(ClickBehavior), new FrameworkPropertyMetadata(null, DoubleClickChanged));
        public static void SetDoubleClick(DependencyObject target, ICommand value)
        {
            target.SetValue(DoubleClickCommandProperty, value);
        }
        public static ICommand GetDoubleClick(DependencyObject target)
        {
            return (ICommand)target.GetValue(DoubleClickCommandProperty);
        }
        /// <summary>
        /// ListView and ListViewItem targets subscribe separately, each with its own listener.
        /// </summary>
        private static void DoubleClickChanged(DependencyObject target, DependencyPropertyChangedEventArgs e)
        {
            var control = target as ListView;
            if (control != null)
            {
                if (e.NewValue != null && e.OldValue == null)
                {
                    MouseDoubleClickWeakEventManager.AddListener(control, _handler);
                }
                else if (e.NewValue == null && e.OldValue != null)
                {
                    MouseDoubleClickWeakEventManager.RemoveListener(control, _handler);
                }
            }
            var c = target as ListViewItem;
            if (c != null)
            {
                if (e.NewValue != null && e.OldValue == null)
                {
                    MouseDoubleClickWeakEventManager.AddListener(c, _listViewItemHandler);
                }
                else if (e.NewValue == null && e.OldValue != null)
                {
                    MouseDoubleClickWeakEventManager.RemoveListener(c, _listViewItemHandler);
                }
            }
        }
        /// <summary>
        /// Walks up from the clicked element to its ListViewItem and passes that item's Content to
        /// the command; a click outside any item passes null.
        /// </summary>
        private static void ListView_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {

            var listView = sender as ListView;
            if (sender == null)
            {
                return;
            }
            var hitTest = VisualTreeHelper.HitTest(listView, e.GetPosition(listView));
            var item = VisualTreeHelperWrapper.FindAncestor<ListViewItem>(e.OriginalSource as DependencyObject);
            object obj = null;
            if (item != null)
            {
                obj = item.Content;
            }
            ((ICommand)((UIElement)sender).GetValue(DoubleClickCommandProperty)).Execute(obj);
        }

        /// <summary>
        /// Routes key-down and double-click events to their handlers and always reports them as
        /// handled.
        /// </summary>
        public bool ReceiveWeakEvent(Type managerType, object sender, EventArgs e)
        {
            if (managerType == typeof(KeyDownWeakEventManager))
            {
                lvw_KeyDown(sender, e as KeyEventArgs);
            }
            else if (managerType == typeof(MouseDoubleClickWeakEventManager))
            {
                ListView_MouseDoubleClick(sender, e as MouseButtonEventArgs);
            }
            return true;
        }

        /// <summary>
        /// Receives double clicks on ListViewItem targets and runs that item's own DoubleClick
        /// command with the item's Content.
        /// </summary>
        class ListViewItemHandler : IWeakEventListener
        {
            private static void element_MouseDoubleClick(object sender, MouseButtonEventArgs e)
            {
                var d = (DependencyObject)sender;
                var item = d as ListViewItem;

                object selectedItem = null;
                if (item != null)
                {
                    selectedItem = item.Content;
                }
                ((ICommand)(((UIElement)sender)).GetValue(DoubleClickCommandProperty)).Execute(selectedItem);
            }
            public bool ReceiveWeakEvent(Type managerType, object sender, EventArgs e)
            {
                if (managerType == typeof(MouseDoubleClickWeakEventManager))
                {
                    element_MouseDoubleClick(sender, e as MouseButtonEventArgs);
                }

                return true;
            }
        }
    }
}
