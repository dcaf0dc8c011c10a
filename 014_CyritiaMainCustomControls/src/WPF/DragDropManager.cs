/*
 * Lets XAML attach drag-source and drop-target handlers to WPF and Telerik controls through three
 * attached properties, with one shared listener instance receiving weak events. Setting
 * AllowCapturedDrag to true on a UIElement subscribes it to PreviewMouseDown and MouseMove. A
 * press records the element and position in static fields, and a later move with the left button
 * held past a one-unit threshold finds a DragHandler up the visual tree, asks it to initialize,
 * and starts a WPF drag with a Telerik payload. Setting a DropHandler subscribes DragOver and
 * Drop, which read the payload and the view model under the cursor and copy the handler's Effects
 * and Handled back to the native event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.DragDrop;
using Telerik.Windows.DragDrop.Behaviors;
using Cyritia.Main.Common.DragDrop;
using Cyritia.Main.CustomControls.WeakEventManagers;
using Cyritia.Main.Utility;

namespace Cyritia.Main.CustomControls.WPF
{
    /// <summary>
    /// Only ReceiveWeakEvent is an instance member; every subscription made by the static property
    /// callbacks uses the single _handler instance.
    /// </summary>
    public class DragDropManager : IWeakEventListener
    {
        #region Dependency Properties

        /// <summary>
        /// Only UIElements react: true adds the mouse listeners and false removes them. A
        /// DragHandler never starts a drag unless this is set on the element that receives the
        /// mouse events.
        /// </summary>
        public static readonly DependencyProperty AllowCapturedDragProperty = DependencyProperty.RegisterAttached("AllowCapturedDrag", typeof(bool), typeof(DragDropManager), new PropertyMetadata(false, OnAllowCapturedDragPropertyChanged));

        /// <summary>
        /// Its change callback does nothing, so the handler is only looked up when a drag starts,
        /// on the pressed element or any of its visual ancestors.
        /// </summary>
        public static readonly DependencyProperty DragHandlerProperty = DependencyProperty.RegisterAttached("DragHandler", typeof(IDragDropManagerDragSource), typeof(DragDropManager), new PropertyMetadata(null, OnDragHandlerPropertyChanged));

        /// <summary>
        /// Any IDragDropManagerDropTarget value subscribes DragOver and Drop on the element; null
        /// or a value of another type unsubscribes them.
        /// </summary>
        public static readonly DependencyProperty DropHandlerProperty = DependencyProperty.RegisterAttached("DropHandler", typeof(IDragDropManagerDropTarget), typeof(DragDropManager), new PropertyMetadata(null, OnDropHandlerPropertyChanged));

        #endregion

        /// <summary>
        /// Single listener passed to every weak event manager, so AddListener and RemoveListener
        /// calls pair up against the same instance.
        /// </summary>
        private static readonly DragDropManager _handler = new DragDropManager();
        /// <summary>
        /// The element that last got PreviewMouseDown. It is shared by all elements, so only one
        /// pending press is tracked at a time; MouseMove from any other element is ignored, and
        /// Unloaded of the pressed element clears it.
        /// </summary>
        private static DependencyObject _mouseDownObject = null;

        /// <summary>
        /// Press position from Mouse.GetPosition(null), compared with a move position taken the
        /// same way so the two points share one frame.
        /// </summary>
        private static Point _mouseDownPosition;

        /// <summary>
        /// Resolves the view model under the drop point by hit-testing the sender and taking the
        /// DataContext of the nearest item container. Branch order matters: ListBox and DataGrid
        /// derive from ItemsControl, so they must be tested before the generic ItemsControl case.
        /// Any other sender type gives null.
        /// </summary>
        private static object GetDragDropTargetViewModel(object sender, System.Windows.DragEventArgs args)
        {
            var senderAsRadGridView = sender as Telerik.Windows.Controls.RadGridView;
            if (senderAsRadGridView != null) // If the sender is a RadGridView then we need to HitTest to find the GridViewRow that is the target of the drop, then we need to get the DataContext off the GridViewRow.
            {
                var radGridView = (Telerik.Windows.Controls.RadGridView)sender;
                var ptInGrid = args.GetPosition(radGridView);
                var hitResult = VisualTreeHelper.HitTest(radGridView, ptInGrid);
                if (hitResult != null)
                {
                    var row = VisualTreeHelperWrapper.FindAncestor<GridViewRow>(hitResult.VisualHit);
                    if (row != null)
                    {
                        // A row only counts as the target when its DataContext opts in with
                        // AllowDrop true; dropping over a row whose item has AllowDrop false, or
                        // whose item lacks the interface, falls through to the grid's own
                        // DataContext.
                        var result = row.DataContext as Common.DragDrop.IAllowDropToListItemImplementor;
                        if (result != null && result.AllowDrop)
                            return result;
                    }
                }

                // Reached on no hit, no enclosing row or a row that does not allow drops.
                return radGridView.DataContext;
            }
            else if (sender is RadTreeView) // If the sender is RadTreeView then we need to HitTest to find the RadTreeViewItem that is the target of the drop, then we need to get the DataContext off the RadTreeViewItem.
            {
                var treeView = (RadTreeView)sender;
                var ptInGrid = args.GetPosition(treeView);
                var hitResult = VisualTreeHelper.HitTest(treeView, ptInGrid);
                if (hitResult != null)
                {
                    var treeItem = VisualTreeHelperWrapper.FindAncestor<RadTreeViewItem>(hitResult.VisualHit);
                    if (treeItem != null)
                    {
                        // Tree items need no opt-in; any item under the cursor becomes the target.
                        return treeItem.DataContext;
                    }
                }
                // Empty space in the tree targets the tree's own DataContext.
                return treeView.DataContext;
            }
            else
            {
                var senderAsListBox = sender as ListBox;
                if (senderAsListBox != null) // If the sender is ListBox/ListBoxItem then we need to HitTest to find the ListBoxItem that is the target of the drop, then we need to get the DataContext off the ListBoxItem.
                {
                    var ptInListBox = args.GetPosition(senderAsListBox);
                    var hitResult = VisualTreeHelper.HitTest(senderAsListBox, ptInListBox);
                    if (hitResult == null)
                        return null;

                    var listItem = VisualTreeHelperWrapper.FindAncestor<ListBoxItem>(hitResult.VisualHit);
                    if (listItem == null)
                    {
                        var parent = VisualTreeHelper.GetParent(hitResult.VisualHit); // It's possible that the listItem is null because there were no items in the listbox, so return the parent's DataContext.
                        if (parent != null)
                            return ((FrameworkElement)parent).DataContext;
                        return null;
                    }

                    return listItem.DataContext;
                }
                else
                {
                    var senderAsDataGrid = sender as DataGrid;
                    if (senderAsDataGrid != null) // If the sender is DataGrid/DataGridRow then we need to HitTest to find the DataGridCell that is the target of the drop, then we need to get the DataContext off the DataGridCell.
                    {
                        var dataGrid = senderAsDataGrid;
                        var ptInGrid = args.GetPosition(dataGrid);
                        var hitResult = VisualTreeHelper.HitTest(dataGrid, ptInGrid);
                        // For DataGrid both a missed hit and a hit outside any cell fall back to
                        // the grid's DataContext, unlike the ListBox branch, which returns null on
                        // a missed hit.
                        if (hitResult == null)
                            return dataGrid.DataContext;

                        var row = VisualTreeHelperWrapper.FindAncestor<DataGridCell>(hitResult.VisualHit);
                        if (row == null)
                            return dataGrid.DataContext;

                        return row.DataContext;
                    }
                    else
                    {
                        var senderAsItemsControl = sender as ItemsControl;
                        if (senderAsItemsControl != null)
                        {
                            var dataGrid = senderAsItemsControl;
                            var ptInGrid = args.GetPosition(dataGrid);
                            var hitResult = VisualTreeHelper.HitTest(dataGrid, ptInGrid);
                            if (hitResult == null)
                                return null;

                            // Generic ItemsControl: the target is the DataContext of a ListBox
                            // enclosing the hit visual, or null if there is none.
                            var listItem = VisualTreeHelperWrapper.FindAncestor<ListBox>(hitResult.VisualHit);
                            if (listItem == null)
                                return null;

                            return listItem.DataContext;
                        }
                        else
                        {
                            // TextBlock is not hit-tested; its own DataContext is the target.
                            var senderAsTextBlock = sender as TextBlock;
                            if (senderAsTextBlock != null)
                                return senderAsTextBlock.DataContext;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Wraps the drag data in a Telerik payload under the key "Data"; GetDragEventArgs reads it
        /// back with the same key, so the two strings must stay equal. The null cast to
        /// DataConverter picks which GeneratePayload overload is called.
        /// </summary>
        private static IDragPayload GetPayload(object data)
        {
            var payload = DragDropPayloadManager.GeneratePayload((DataConverter)null);
            payload.SetData("Data", data);

            return payload;
        }

        #region AllowCapturedDrag

        public static bool GetAllowCapturedDrag(DependencyObject d)
        {
            return (bool) d.GetValue(AllowCapturedDragProperty);
        }

        public static void SetAllowCapturedDrag(DependencyObject d, bool value)
        {
            d.SetValue(AllowCapturedDragProperty, value);
        }

        private static void OnAllowCapturedDragPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                // Non-UIElement targets are ignored without logging.
                if (d is UIElement)
                {
                    if ((bool) e.NewValue)
                    {
                        PreviewMouseDownWeakEventManager.AddListener(d, DragDropManager._handler);
                        MouseMoveWeakEventManager.AddListener(d, DragDropManager._handler);
                    }
                    else
                    {
                        PreviewMouseDownWeakEventManager.RemoveListener(d, DragDropManager._handler);
                        MouseMoveWeakEventManager.RemoveListener(d, DragDropManager._handler);
                    }
                }
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
            }
        }

        #endregion

        #region DragHandler

        public static IDragDropManagerDragSource GetDragHandler(DependencyObject d)
        {
            return (IDragDropManagerDragSource) d.GetValue(DragHandlerProperty);
        }

        public static void SetDragHandler(DependencyObject d, IDragDropManagerDragSource value)
        {
            d.SetValue(DragHandlerProperty, value);
        }

        private static void OnDragHandlerPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {

        }

        #endregion

        #region DropHandler

        public static IDragDropManagerDropTarget GetDropHandler(DependencyObject d)
        {
            return (IDragDropManagerDropTarget)d.GetValue(DropHandlerProperty);
        }

        public static void SetDropHandler(DependencyObject d, IDragDropManagerDropTarget value)
        {
            d.SetValue(DropHandlerProperty, value);
        }

        private static void OnDropHandlerPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                if (e.NewValue is IDragDropManagerDropTarget)
                {
                    DragOverWeakEventManager.AddListener(d, DragDropManager._handler);
                    DropWeakEventManager.AddListener(d, DragDropManager._handler);
                }
                else
                {
                    DragOverWeakEventManager.RemoveListener(d, DragDropManager._handler);
                    DropWeakEventManager.RemoveListener(d, DragDropManager._handler);
                }
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
            }
        }

        #endregion

        /// <summary>
        /// Builds the project's DragEventArgs from a native WPF DragEventArgs. The payload comes
        /// from the "Data" key, the target view model is the given target or else the hit-test
        /// result, and Effects and AllowedEffects are cast by numeric value, so both enum types
        /// need matching values. Tag is filled only when the sender is a ListBox whose Tag is a
        /// string.
        /// </summary>
        public static Common.DragDrop.DragEventArgs GetDragEventArgs(object sender, EventArgs e, object target=null)
        {
            var original = e as System.Windows.DragEventArgs;
            var payloadObject = DragDropPayloadManager.GetDataFromObject(original.Data, "Data");
            object raDGridRowDataContext = null;
            // When the dragged payload is a Telerik GridViewRow, its DataContext is also exposed
            // as RadGridRowDataContext.
            var asRadRowItem = payloadObject as GridViewRow;
            if (asRadRowItem != null)
                raDGridRowDataContext = asRadRowItem.DataContext;


            return new Common.DragDrop.DragEventArgs()
            {
                NativeDragEventArgs = e,
                Source = original.Source,
                Handled = original.Handled,
                Data = payloadObject,
                DragDropTargetViewModel = target != null ? target:GetDragDropTargetViewModel(sender, original),
                Effects = (Common.DragDrop.DragDropEffects)original.Effects,
                AllowedEffects = (Common.DragDrop.DragDropEffects)original.AllowedEffects,
                Tag = (sender as ListBox)?.Tag as string,
                RadGridRowDataContext = raDGridRowDataContext,
            };
        }

        /// <summary>
        /// Gathers context for the drag handler from the sender: the nearest enclosing ListBox's
        /// DataContext and its SelectedItems, the RadTreeView's SelectedItem, the row and item of a
        /// Telerik RadRowItem, and the first OneWaySelectedItems found walking up the tree. Any
        /// value that does not apply to the sender stays null.
        /// </summary>
        public static DragDropManagerDragInitializeEventArgs GetDragInitializeEventArgs(object sender)
        {
            object parentListBoxDataContext = null;
            List<object> parentListBoxSelectedItems = null;
            object radTreeViewSelectedItem = null;
            object radRowItem = null;
            object radRowItemItem = null;
            object radOneWaySelectedItems = null;

            if (sender is DependencyObject)
            {
                var listBox = VisualTreeHelperWrapper.FindAncestor<ListBox>(sender as DependencyObject);
                if (listBox != null)
                {
                    parentListBoxDataContext = listBox.DataContext;
                    parentListBoxSelectedItems = new List<object>();
                    // SelectedItems is copied into a new list, so the args keep the selection as
                    // it was when the drag began.
                    foreach (var x in listBox.SelectedItems)
                        parentListBoxSelectedItems.Add(x);
                }
            }

            var asRadMap = sender as RadMap;

            // For a RadMap, the element under the current mouse position is hit-tested and its
            // DataContext is reported through RadRowItem.
            if (asRadMap != null)
            {
                var ptInMap = Mouse.GetPosition(asRadMap);
                var item = asRadMap.InputHitTest(ptInMap) as FrameworkElement;
                if (item != null && item.DataContext != null)
                {
                    radRowItem = item.DataContext;
                }
            }

            var asRadTreeView = sender as RadTreeView;
            if (asRadTreeView != null)
            {
                radTreeViewSelectedItem = asRadTreeView.SelectedItem;
            }

            // A RadRowItem sender puts the row itself in RadRowItem, replacing any value set
            // above, and its Item in RadRowItemItem.
            var asRadRowItem = sender as Telerik.Windows.Controls.RadRowItem;
            if (asRadRowItem != null)
            {
                radRowItem = asRadRowItem;
                radRowItemItem = asRadRowItem.Item;
            }

            var senderAsDependencyObject = sender as DependencyObject;
            if (senderAsDependencyObject != null)
                radOneWaySelectedItems = GetOneWaySelectedItems(senderAsDependencyObject);

            return new DragDropManagerDragInitializeEventArgs
            {
                ParentListBoxDataContext = parentListBoxDataContext,
                ParentListBoxSelectedItems = parentListBoxSelectedItems,
                RadTreeViewSelectedItem = radTreeViewSelectedItem,
                RadRowItem = radRowItem,
                RadRowItemItem = radRowItemItem,
                RadOneWaySelectedItems = radOneWaySelectedItems,
            };
        }

        /// <summary>
        /// Get the SelectedItems from the nearest element in the visual tree, starting at the given element and walking up its parents.
        /// </summary>
        /// <param name="d"></param>
        /// <returns></returns>
        private static object GetOneWaySelectedItems(DependencyObject d)
        {
            // We walked to the top of the tree
            if (d == null)
                return null;

            // Recurses one parent per call; the first non-null value from RadGridViewUtils wins,
            // and running past the root gives null.
            var result = RadGridViewUtils.GetOneWaySelectedItems(d);
            if (result != null)
                return result;

            return GetOneWaySelectedItems(VisualTreeHelper.GetParent(d));
        }

        #region IWeakEventListener Members

        /// <summary>
        /// Manages receiving events from all of the events this class will handle. These
        /// include PreviewMouseDown, MouseMove, DragOver, Drop 
        /// </summary>
        /// <param name="managerType">This is element that uniquely identifies the event.</param>
        /// <param name="sender">This is the WPF object which the event is being triggered on.
        /// For example if you are dragging a TreeViewItem, "sender" would be that the TreeViewItem object.</param>
        /// <param name="e">This is the events arguments.</param>
        public bool ReceiveWeakEvent(Type managerType, object sender, EventArgs e)
        {
            // Dispatches on the manager type. Every path returns true, including senders that are
            // not DependencyObjects and exceptions, which are logged instead of rethrown.
            try
            {
                var senderAsDependencyObject = sender as DependencyObject;
                if (senderAsDependencyObject == null)
                    return true;

                if (managerType == typeof (PreviewMouseDownWeakEventManager))
                {
                    // Recording the press here is what lets the MouseMove branch act; without an
                    // earlier press on the same element no drag starts.
                    _mouseDownPosition = Mouse.GetPosition(null);
                    _mouseDownObject = senderAsDependencyObject;

                    var listBoxItem = sender as ListBoxItem;
                    // If we select the ListBoxItem here, it breaks bindings for the row selection in the MultiSelectListBox.xaml user control.
                    // With this code we can start a Drag of multiple items in the ListBox and only reset the selection if we're dragging a single row.
                    // So the only thing we do here is stop the selection change so we can start a drag of multiple items.
                    if (listBoxItem != null && listBoxItem.IsSelected  && Keyboard.Modifiers != ModifierKeys.Control)
                    {
                        ((MouseButtonEventArgs)e).Handled = true;
                    }

                    var asFrameworkElement = sender as FrameworkElement;
                    if (asFrameworkElement != null)
                    {
                        // Clears the pressed element when it unloads, so a later move cannot start
                        // a drag from an element that has left the tree.
                        asFrameworkElement.Unloaded += (s,ev) => { _mouseDownObject = null; };
                    }
                }
                else if (managerType == typeof (MouseMoveWeakEventManager))
                {
                    var mouseEventArgs = e as MouseEventArgs;
                    // If we're not the original object this mouse down happened on, then return before we mess anything up.
                    if (senderAsDependencyObject != _mouseDownObject)
                        return true;

                    var mouseDownPoint = Mouse.GetPosition(null);

                    // A drag starts once the left button is held and the Manhattan distance from
                    // the press reaches 1 unit. A press at (100, 50) and a move to (100.4, 50.7)
                    // gives 0.4 + 0.7 = 1.1 and starts a drag, while a move to (100.3, 50.2) gives
                    // 0.5 and does not.
                    if (mouseEventArgs != null && senderAsDependencyObject != null && mouseEventArgs.LeftButton == MouseButtonState.Pressed && (Math.Abs(_mouseDownPosition.X - mouseDownPoint.X) + Math.Abs(_mouseDownPosition.Y - mouseDownPoint.Y) >= 1))
                    {
                        // Walks from the sender up to the visual root. Each element on the way
                        // that has a DragHandler is offered the drag, and the args are always
                        // built from the original sender, not from obj.
                        for (DependencyObject obj = senderAsDependencyObject; obj != null; obj = VisualTreeHelper.GetParent(obj))
                        {
                            // If the user is trying to drag the mouse over a ComboBox because they're selecting a filter type, then stop. If we process this event the ComboBox won't work.
                           
                            var originalSource = mouseEventArgs.OriginalSource as FrameworkElement;
                            // The ComboBox test depends only on the event's original source, so it
                            // gives the same answer on every pass of the loop.
                            var filterComboBox = originalSource == null ? null : originalSource.TryFindParent<ComboBox>();
                            if (filterComboBox != null)
                                return true;
                            
                            var dragHandler = GetDragHandler(obj);
                            if (dragHandler != null)
                            {
                                var args = GetDragInitializeEventArgs(sender);
                                dragHandler.DragInitialize(sender, args);
                                // DragInitialize sets Cancel, Data and AllowedEffects on the args.
                                // DoDragDrop uses obj as the drag source and does not return until
                                // the drag ends.
                                if (args.Cancel == false)
                                {
                                    var payload = GetPayload(args.Data);
                                    System.Windows.DragDrop.DoDragDrop(obj, payload, (System.Windows.DragDropEffects)args.AllowedEffects);
                                }
                            }
                        }
                    }
                }
                else if (managerType == typeof (DragOverWeakEventManager))
                {
                    // The args are built before the handler lookup, so the payload read and the
                    // hit test run even when the sender has no DropHandler.
                    var args = GetDragEventArgs(sender, e);
                    var dropHandler = GetDropHandler(senderAsDependencyObject);
                    if (dropHandler == null)
                        return true;

                    // Writing Effects and Handled back onto the native event passes the handler's
                    // decision to WPF, which uses Effects for the cursor and for the result
                    // returned to the drag source.
                    dropHandler.DragOver(sender, args);
                    ((System.Windows.DragEventArgs)e).Effects = (System.Windows.DragDropEffects)args.Effects;
                    ((System.Windows.DragEventArgs)e).Handled = args.Handled;
                }
                else if (managerType == typeof (DropWeakEventManager))
                {
                    // Same flow as DragOver, except that the handler's Drop method is called.
                    var args = GetDragEventArgs(sender, e);

                    var dropHandler = GetDropHandler(senderAsDependencyObject);
                    if (dropHandler == null)
                        return true;

                    dropHandler.Drop(sender, args);
                    ((System.Windows.DragEventArgs)e).Effects = (System.Windows.DragDropEffects)args.Effects;
                    ((System.Windows.DragEventArgs)e).Handled = args.Handled;
                }

                return true;
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
                return true;
            }
        }

        #endregion
    }
}
