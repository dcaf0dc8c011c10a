/*
 * Attached properties let a Window, UserControl or TabControl move keyboard focus in response to
 * key presses. Setting EnableFocusKeys to true subscribes one shared listener to PreviewKeyDown.
 * On a window or user control, a key pressed with exactly the root's FocusKeyModifier finds the
 * first logical descendant whose FocusKey matches and focuses its first FormFlow component. On a
 * tab control, the item whose FocusKey matches is selected. TabPageFocusElement stores a one-shot
 * focus target on a TabItem that is applied the next time the tab gets focus, and exceptions are
 * logged rather than rethrown.
 */
using Cyritia.Main.CustomControls.WeakEventManagers;
using Cyritia.Main.Utility;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;

namespace Cyritia.Main.CustomControls.WPF
{
    /// <summary>
    /// Implements IWeakEventListener so the single static _handler instance can receive both
    /// PreviewKeyDown and GotFocus through the weak event managers, with ReceiveWeakEvent routing
    /// each to its static handler.
    /// </summary>
    public class FocusTool : IWeakEventListener
    {
        /// <summary>
        /// Marks a jump target (a descendant element or a tab item) with its key; the default
        /// Key.None leaves an element unmarked.
        /// </summary>
        public static readonly DependencyProperty FocusKeyProperty = DependencyProperty.RegisterAttached("FocusKey", typeof(Key), typeof(FocusTool), new PropertyMetadata(Key.None));
        /// <summary>
        /// Read only from the root window or user control; left at None, key jumps are disabled for
        /// that root even when EnableFocusKeys is true.
        /// </summary>
        public static readonly DependencyProperty FocusKeyModifierProperty = DependencyProperty.RegisterAttached("FocusKeyModifier", typeof(ModifierKeys), typeof(FocusTool), new PropertyMetadata(ModifierKeys.None));
        public static readonly DependencyProperty EnableFocusKeysProperty = DependencyProperty.RegisterAttached("EnableFocusKeys", typeof(bool), typeof(FocusTool), new PropertyMetadata(false, OnEnableFocusKeysPropertyChanged));

        public static Key GetFocusKey(DependencyObject d)
        {
            return (Key)d.GetValue(FocusKeyProperty);
        }

        public static void SetFocusKey(DependencyObject d, Key value)
        {
            d.SetValue(FocusKeyProperty, value);
        }

        public static ModifierKeys GetFocusKeyModifier(DependencyObject d)
        {
            return (ModifierKeys)d.GetValue(FocusKeyModifierProperty);
        }

        public static void SetFocusKeyModifier(DependencyObject d, ModifierKeys value)
        {
            d.SetValue(FocusKeyModifierProperty, value);
        }

        public static bool GetEnableFocusKeys(DependencyObject d)
        {
            return (bool)d.GetValue(EnableFocusKeysProperty);
        }

        public static void SetEnableFocusKeys(DependencyObject d, bool value)
        {
            d.SetValue(EnableFocusKeysProperty, value);
        }

        /// <summary>
        /// Acts only on a change to true and only for the three supported root types; the handler
        /// itself does nothing for a change to false.
        /// </summary>
        private static void OnEnableFocusKeysPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                var window = d as Window;
                var control = d as UserControl;
                var tabControl = d as TabControl;
                if ((bool)e.NewValue == false || (window == null && control == null && tabControl == null))
                    return;
                if (window != null)
                    PreviewKeyDownWeakEventManager.AddListener(window, _handler);
                if (control != null)
                    PreviewKeyDownWeakEventManager.AddListener(control, _handler);
                if (tabControl != null)
                    PreviewKeyDownWeakEventManager.AddListener(tabControl, _handler);
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
            }
        }

        /// <summary>
        /// A Window or UserControl sender becomes the search root; a TabControl is handled entirely
        /// in its own branch, and any other sender is ignored.
        /// </summary>
        private static void w_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                var window = sender as Window;
                var control = sender as UserControl;
                var tabControl = sender as TabControl;
                DependencyObject startDpo = null;
                if (window != null)
                {
                    startDpo = window;
                }
                else if (control != null)
                {
                    startDpo = control;
                }
                else if (tabControl != null && e.Key != Key.None)
                {
                    foreach (var item in tabControl.Items)
                    {
                        var itemDpo = item as DependencyObject;
                        if (itemDpo != null && GetFocusKey(itemDpo) == e.Key && tabControl.SelectedItem != item)
                        {
                            tabControl.SelectedItem = item;
                            // Forces layout of the newly selected tab before its logical children
                            // are searched for a FormFlow component to focus.
                            tabControl.UpdateLayout();
                            FocusFirstFormFlowChild(itemDpo);
                            e.Handled = true;
                            break;
                        }
                    }
                    // Returns whether or not a tab matched, so tab controls never reach the
                    // modifier logic below.
                    return;
                }
                else
                {
                    return;
                }

                var modifier = GetFocusKeyModifier(startDpo);
                // Requires an exact match: with modifier Alt, pressing Ctrl+Alt+S gives
                // Control|Alt, which is not Alt, so the key is ignored.
                if (modifier == ModifierKeys.None || Keyboard.Modifiers != modifier)
                    return;
                // With Alt held, WPF reports Key.System and puts the real key in SystemKey; Alt+S
                // arrives as Key.System with SystemKey S.
                var key = e.Key == Key.System ? e.SystemKey : e.Key;
                if (key == Key.None)
                    return;
                // The first match in a depth-first, pre-order walk of the logical tree wins.
                DependencyObject dpo = FindLogicalChild(startDpo, key);
                if (dpo != null)
                {
                    // When FormFlow.SetTabs returns true, focusing is queued on the current
                    // thread's dispatcher at Input priority so it runs after this key event
                    // finishes; otherwise focus moves at once.
                    if (FormFlow.SetTabs(dpo))
                    {
                        Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Input, new System.Threading.ThreadStart(() =>
                        {
                            try
                            {
                                var ticks = System.Environment.TickCount;
                                FocusFirstFormFlowChild(dpo);
                            }
                            catch (Exception ex)
                            {
                                Util.LogError(ex);
                            }
                        }));
                    }
                    else
                    {
                        FocusFirstFormFlowChild(dpo);
                    }
                }
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
            }
        }

        /// <summary>
        /// Focuses the element itself when it is Focusable, otherwise its first focusable visual
        /// descendant as found by VisualTreeHelperWrapper; errors are logged.
        /// </summary>
        private static void FocusFirstChild(DependencyObject d)
        {
            try
            {
                var fe = d as FrameworkElement;
                if (fe != null)
                {
                    if (fe.Focusable)
                        fe.Focus();
                    else
                    {
                        var feChild = VisualTreeHelperWrapper.FindFocusableVisualChild<FrameworkElement>(fe);
                        if (feChild != null)
                            feChild.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
            }
        }

        /// <summary>
        /// Walks the logical tree depth-first and hands the first flagged FormFlow component to
        /// FormFlow.SetFocus. A UserControl is never taken as a component even if flagged, but its
        /// children are searched. A component's own children are not searched: if SetFocus returns
        /// false, the walk moves on to its siblings. A null flag counts as false.
        /// </summary>
        private static bool FocusFirstFormFlowChild(DependencyObject d)
        {
            if (d == null)
                return false;
            if (d is UserControl == false && (FormFlow.GetFormFlowComponent(d) ?? false) == true)
            {
                return FormFlow.SetFocus(d, false, false, false);
            }
            // Logical children that are not DependencyObjects, such as plain strings, become null
            // and return false at the null check.
            var items = LogicalTreeHelper.GetChildren(d);
            foreach (var item in items)
            {
                if (FocusFirstFormFlowChild(item as DependencyObject))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Same pre-order search as FindLogicalChild, but over the visual tree, indexing children
        /// through VisualTreeHelper.
        /// </summary>
        private static DependencyObject FindVisualChild(DependencyObject depObj, Key key)
        {
            if (depObj != null)
            {
                for (int i = 0; i < VisualTreeHelper.GetChildrenCount(depObj); i++)
                {
                    var child = VisualTreeHelper.GetChild(depObj, i);
                    if (child != null && GetFocusKey(child) == key)
                    {
                        return child;
                    }
                    var childsChild = FindVisualChild(child, key);
                    if (childsChild != null)
                        return childsChild;
                }
            }
            return null;
        }

        /// <summary>
        /// Each child is tested before its own descendants, and siblings are tested in order, so
        /// the shallowest match along the earliest branch is returned; null input returns null.
        /// </summary>
        private static DependencyObject FindLogicalChild(DependencyObject depObj, Key key)
        {
            if (depObj != null)
            {
                var items = LogicalTreeHelper.GetChildren(depObj);
                foreach (var item in items)
                {
                    var child = item as DependencyObject;
                    if (child != null && GetFocusKey(child) == key)
                    {
                        return child;
                    }
                    var childsChild = FindLogicalChild(child, key);
                    if (childsChild != null)
                        return childsChild;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns true even when the manager type matches neither known manager.
        /// </summary>
        public bool ReceiveWeakEvent(Type managerType, object sender, EventArgs e)
        {
            if (managerType == typeof(GotFocusWeakEventManager))
            {
                ti_GotFocus(sender, e as RoutedEventArgs);
            }
            if (managerType == typeof(PreviewKeyDownWeakEventManager))
            {
                w_PreviewKeyDown(sender, e as KeyEventArgs);
            }
            return true;
        }

        /// <summary>
        /// Bundles a target element with two flags that are passed together to FormFlow.SetFocus.
        /// </summary>
        public class FocusInformation
        {
            public FocusInformation(DependencyObject element, bool exitContextMajorStop, bool suppressNextKeyPress)
            {
                this.Element = element;
                this.ExitContextMajorStop = exitContextMajorStop;
                this.SuppressNextKeyPress = suppressNextKeyPress;
            }
            public DependencyObject Element { get; set; }
            public bool ExitContextMajorStop { get; set; }
            public bool SuppressNextKeyPress { get; set; }
        }

        #region TabPageFocusElement
        /// <summary>
        /// Holds a pending focus target on a TabItem. Setting a value subscribes to GotFocus, and
        /// ti_GotFocus consumes the value once.
        /// </summary>
        public static readonly DependencyProperty TabPageFocusElementProperty = DependencyProperty.RegisterAttached("TabPageFocusElement", typeof(FocusInformation), typeof(FocusTool), new PropertyMetadata(null, OnTabPageFocusElementPropertyChanged));
        /// <summary>
        /// The single listener shared by every subscription; it is created during static
        /// initialisation, before any property callback can run.
        /// </summary>
        private static readonly FocusTool _handler = new FocusTool();

        public static void SetTabPageFocusElement(DependencyObject d, FocusInformation value)
        {
            d.SetValue(TabPageFocusElementProperty, value);
        }

        public static FocusInformation GetTabPageFocusElement(DependencyObject d)
        {
            return (FocusInformation)d.GetValue(TabPageFocusElementProperty);
        }

        /// <summary>
        /// Only TabItems are affected: a non-null value adds the GotFocus listener and null removes
        /// it.
        /// </summary>
        private static void OnTabPageFocusElementPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                var ti = d as TabItem;
                if (ti == null)
                    return;
                if (e.NewValue != null)
                    GotFocusWeakEventManager.AddListener(ti, _handler);
                else
                    GotFocusWeakEventManager.RemoveListener(ti, _handler);
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
            }
        }

        private static void ti_GotFocus(object sender, RoutedEventArgs e)
        {
            var ti = sender as TabItem;
            if (ti == null)
                return;
            var fi = GetTabPageFocusElement(ti);
            if (fi == null)
                return;
            // Clearing the value first makes the target one-shot, and through the change callback
            // it also unsubscribes, so later focus events on this tab do not refocus.
            SetTabPageFocusElement(ti, null);
            // Deferred through the tab's dispatcher so FormFlow.SetFocus runs after the current
            // GotFocus handling has finished.
            ti.Dispatcher.BeginInvoke(new Action(() =>
            {
                try
                {
                    var ticks = System.Environment.TickCount;
                    FormFlow.SetFocus(fi);
                }
                catch (Exception ex)
                {
                    Util.LogError(ex);
                }
            }));
        }
        #endregion
    }
}
