/*
 * Adds attached behaviours to a WPF ListView: keeping the selected item scrolled into view,
 * copying the multi-selection into a bound IList, sorting a GridView by clicking its column
 * headers with an arrow glyph in the header, and moving the selected item to another ListView on
 * double click. Each behaviour is turned on by setting an attached property. Its change callback
 * subscribes a shared static listener through a weak event manager. ReceiveWeakEvent then routes
 * each incoming event by manager type to the matching static handler. Sort state is kept in the
 * ListView's Items.SortDescriptions and in the GridView's CurrentSortColumn attached property.
 */
using Cyritia.Main.CustomControls.WeakEventManagers;
using Cyritia.Main.Utility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using System.Windows.Shapes;
using Telerik.Windows.Data;


namespace Cyritia.Main.CustomControls.WPF
{
    public class ListViewUtil : IWeakEventListener
    {
        #region KeepSelectedItemVisibles

        /// <summary>
        /// Helps keeping the selected item visible
        /// </summary>
        private static readonly ListViewUtil _handler = new ListViewUtil();

        public static readonly DependencyProperty KeepSelectedItemVisiblesProperty = DependencyProperty.RegisterAttached("KeepSelectedItemVisibles", typeof(bool), typeof(ListViewUtil),
            new PropertyMetadata(false, OnKeepSelectedItemVisiblesPropertyChanged));

        public static bool GetKeepSelectedItemVisibles(DependencyObject d)
        {
            return (bool)d.GetValue(KeepSelectedItemVisiblesProperty);
        }

        public static void SetKeepSelectedItemVisibles(DependencyObject d, bool value)
        {
            d.SetValue(KeepSelectedItemVisiblesProperty, value);
        }

        private static void OnKeepSelectedItemVisiblesPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Targets that are not a ListView are ignored, so the property has no effect on them.
            var lv = d as ListView;
            if (lv == null)
            {
                return;
            }
            SelectionChangedWeakEventManager.AddListener(lv, _handler);
        }

        /// <summary>
        /// Scrolls the newly selected item into view. The work is posted through the dispatcher so
        /// it runs after the selection change has been processed. UpdateLayout first brings the
        /// item containers up to date, and SelectedItem is checked again because the selection may
        /// have been cleared by the time the posted call runs.
        /// </summary>
        private static void lv_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (sender is ListView)
            {
                var lv = sender as ListView;
                if (lv.SelectedItem != null)
                {
                    lv.Dispatcher.BeginInvoke(
                        (Action)delegate ()
                        {
                            lv.UpdateLayout();

                            if (lv.SelectedItem != null)
                            { lv.ScrollIntoView(lv.SelectedItem); }
                        });
                }
            }
        }

        private static void LocalScroll(ListView lv)
        {
        }

        #endregion

        #region Multiple Selections

        /// <summary>
        /// The bound IList is only written to: after each selection change it receives a copy of
        /// ListView.SelectedItems. Editing the list does not change the selection.
        /// </summary>
        public static readonly DependencyProperty SelectedItemsProperty = DependencyProperty.RegisterAttached("SelectedItems", typeof(IList), typeof(ListViewUtil), new PropertyMetadata(null, OnSelectedItemsPropertyChanged));

        /// <summary>
        /// A second listener is needed because ListViewUtil.ReceiveWeakEvent routes
        /// SelectionChanged to the scroll handler; this one routes it to the list copy. A ListView
        /// using both properties gets both subscriptions.
        /// </summary>
        private static readonly SelectedItemsHandler _selectedItemsHandler = new SelectedItemsHandler();

        public static IList GetSelectedItems(DependencyObject d)
        {
            return (IList)d.GetValue(SelectedItemsProperty);
        }

        public static void SetSelectedItems(DependencyObject d, IList value)
        {
            d.SetValue(SelectedItemsProperty, value);
        }

        private static void OnSelectedItemsPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var lv = d as ListView;
            if (lv == null)
            {
                return;
            }
            SelectionChangedWeakEventManager.AddListener(lv, _selectedItemsHandler);
        }

        private class SelectedItemsHandler : IWeakEventListener
        {
            private static void lv_SelectionChanged(object sender, SelectionChangedEventArgs e)
            {
                //remove from the current selectedItemsSource
                var lv = sender as ListView;
                if (lv == null)
                {
                    return;
                }

                var items = GetSelectedItems(lv);
                if (items == null)
                {
                    return;
                }

                // The list is rebuilt rather than diffed, in the order of ListView.SelectedItems.
                // Example: selecting A and then Ctrl-clicking B leaves the list as [A, B] after
                // the second event.
                items.Clear();

                foreach (var item in lv.SelectedItems)
                {
                    items.Add(item);
                }
            }

            public bool ReceiveWeakEvent(Type managerType, object sender, EventArgs e)
            {
                if (managerType == typeof(SelectionChangedWeakEventManager))
                {
                    lv_SelectionChanged(sender, e as SelectionChangedEventArgs);
                }
                // Returns true, reporting the event as handled, whichever manager delivered it.
                return true;
            }
        }

        #endregion

        #region Sorting on GridViewColumnHeader Click

        /// <summary>
        /// Set on a GridViewColumn to name the property to sort by. When it is empty,
        /// EnableGridViewSortApplySort falls back to the column's DisplayMemberBinding path.
        /// </summary>
        public static DependencyProperty GridViewSortPropertyNameProperty =
            DependencyProperty.RegisterAttached("GridViewSortPropertyName", typeof(string), typeof(ListViewUtil),
            new UIPropertyMetadata(null));

        /// <summary>
        /// Stored on the GridView and holds the column sorted last. A change resets the previous
        /// column's header to the placeholder glyph.
        /// </summary>
        public static DependencyProperty CurrentSortColumnProperty =
            DependencyProperty.RegisterAttached("CurrentSortColumn", typeof(GridViewColumn), typeof(ListViewUtil),
                new UIPropertyMetadata(null, CurrentSortColumnChanged));

        /// <summary>
        /// Set on the ListView to turn header-click sorting on or off.
        /// </summary>
        public static DependencyProperty EnableGridViewSortProperty =
            DependencyProperty.RegisterAttached("EnableGridViewSort", typeof(bool), typeof(ListViewUtil),
                new UIPropertyMetadata(false, EnableGridViewSortChanged));

        public static string GetGridViewSortPropertyName(GridViewColumn gvc)
        {
            return (string)gvc.GetValue(GridViewSortPropertyNameProperty);
        }

        public static void SetGridViewSortPropertyName(GridViewColumn gvc, string n)
        {
            gvc.SetValue(GridViewSortPropertyNameProperty, n);
        }

        public static GridViewColumn GetCurrentSortColumn(GridView gv)
        {
            return (GridViewColumn)gv.GetValue(CurrentSortColumnProperty);
        }

        public static void SetCurrentSortColumn(GridView gv, GridViewColumn value)
        {
            gv.SetValue(CurrentSortColumnProperty, value);
        }

        /// <summary>
        /// Only the old column is handled here. The new column's glyph is drawn by the
        /// CurrentSortColumnSetGlyph(gvc, lv) call that follows SetCurrentSortColumn in
        /// EnableGridViewSortApplySort.
        /// </summary>
        public static void CurrentSortColumnChanged(object sender,
            DependencyPropertyChangedEventArgs e)
        {
            var oldValue = e.OldValue as GridViewColumn;
            if (oldValue != null)
            {
                CurrentSortColumnSetGlyph(oldValue, null);
            }
        }

        /// <summary>
        /// Replaces the column's HeaderTemplate with a vertical StackPanel holding a triangle above
        /// the header text. With lv null, the arrow is transparent and points up, so unsorted
        /// headers take the same space as the sorted one. With a ListView, the arrow is gray and
        /// follows the direction of the first SortDescription. If that ListView has no sort, the
        /// template is left as it is.
        /// </summary>
        public static void CurrentSortColumnSetGlyph(GridViewColumn gvc, ListView lv)
        {
            var dir = ListSortDirection.Ascending;
            var fillBrush = Brushes.Transparent;
            if (lv != null )
            {
                var sortDescs = lv.Items.SortDescriptions;
                if (sortDescs == null || sortDescs.Count < 1)
                {
                    return;
                }
                dir = sortDescs[0].Direction;
                fillBrush = Brushes.Gray;
            }

            //Create an arrow pointing in one direction…
            var arrow = new FrameworkElementFactory(typeof(Path))
            {
                Name = "arrow"
            };
            arrow.SetValue(Shape.StrokeThicknessProperty, 1.0);
            arrow.SetValue(Shape.FillProperty, fillBrush);
            arrow.SetValue(FrameworkElement.HorizontalAlignmentProperty, HorizontalAlignment.Center);
            //This arrow is a triangle drawed by using a polygon
            var arrowSize = 4;
            if (dir == ListSortDirection.Ascending)
            {
                //Here's how the diagram looks like:
                //   H
                // A   F
                //B__C__E

                var f = new PathFigure
                {
                    IsClosed = true,
                    StartPoint = new Point(0, arrowSize)
                };
                // Up triangle: (0,4) to (8,4) to (4,0), then closed back to the start. The false
                // argument leaves the segments unstroked, so only the fill is drawn.
                f.Segments.Add(new LineSegment(new Point(arrowSize * 2, arrowSize), false));
                f.Segments.Add(new LineSegment(new Point(arrowSize, 0), false));

                var g = new PathGeometry();
                g.Figures.Add(f);

                arrow.SetValue(Path.DataProperty, g);
            }
            else
            {
                //Here's how the diagram looks like:
                //B__C__E
                //  A F 
                //   H

                var f = new PathFigure();
                f.IsClosed = true;
                f.StartPoint = new Point(0, 0);
                // Down triangle: (0,0) to (4,4) to (8,0), then closed.
                f.Segments.Add(new LineSegment(new Point(arrowSize, arrowSize), false));
                f.Segments.Add(new LineSegment(new Point(arrowSize * 2, 0), false));

                var g = new PathGeometry();
                g.Figures.Add(f);

                arrow.SetValue(Path.DataProperty, g);
            }

            //Set the arrow to a text block to show in UI
            var textBlock = new FrameworkElementFactory(typeof(TextBlock));
            textBlock.SetValue(FrameworkElement.HorizontalAlignmentProperty, HorizontalAlignment.Center);
            // A path-less Binding shows the header content itself as the text.
            textBlock.SetValue(TextBlock.TextProperty, new Binding());

            //Use a stackpanel to host them…
            var factoryPanel = new FrameworkElementFactory(typeof(StackPanel));
            factoryPanel.SetValue(StackPanel.OrientationProperty, Orientation.Vertical);
            factoryPanel.AppendChild(arrow);
            factoryPanel.AppendChild(textBlock);

            var template = new DataTemplate(typeof(GridViewColumn));
            template.VisualTree = factoryPanel;
            // A new template is built on every call and replaces any HeaderTemplate the column
            // already had.
            gvc.HeaderTemplate = template;
        }

        /// <summary>
        ///     enable/disable the sorting of a listview based on the property given by the bound columns
        /// </summary>
        public static bool GetEnableGridViewSort(ListView lv)
        {
            return (bool)lv.GetValue(EnableGridViewSortProperty);
        }

        public static void SetEnableGridViewSort(ListView lv, bool value)
        {
            lv.SetValue(EnableGridViewSortProperty, value);
        }

        public static void EnableGridViewSortChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var lv = sender as ListView;
            if (lv == null)
            {
                return;
            }
            if (!(e.NewValue is bool))
            {
                return;
            }

            if ((bool)e.NewValue)
            {
                // The routed Click handler on the ListView catches clicks bubbling up from column
                // headers inside it.
                lv.AddHandler(ButtonBase.ClickEvent, new RoutedEventHandler(EnableGridViewSortGVHClicked));

                //we need to wait till the listview is Loaded, so the Columns are already initialized
                if (lv.View == null)
                {
                    // Initialization waits for Loaded when no View is set yet.
                    // EnableGridViewSortLVLoaded removes the listener again after running it once.
                    LoadedWeakEventManager.AddListener(lv, _handler);
                }
                else
                {
                    EnableGridViewSortLVInitialize(lv);
                }
            }
            else
            {
                // A new delegate for the same static method compares equal to the one added, so
                // RemoveHandler detaches it.
                lv.RemoveHandler(ButtonBase.ClickEvent, new RoutedEventHandler(EnableGridViewSortGVHClicked));
            }
        }

        public static void EnableGridViewSortLVLoaded(object sender, RoutedEventArgs e)
        {
            //apply the sort in the beginning
            var lv = e.Source as ListView;
            EnableGridViewSortLVInitialize(lv);
            LoadedWeakEventManager.RemoveListener(lv, _handler);
        }

        /// <summary>
        /// Sorts by the first column at start and gives every other column the transparent
        /// placeholder glyph, so all headers have the same height.
        /// </summary>
        public static void EnableGridViewSortLVInitialize(ListView lv)
        {
            //apply the sort in the beginning
            var gv = lv.View as GridView;
            if (gv == null)
            {
                return;
            }
            // A sort already present on Items is kept rather than replaced by the first column.
            if (lv.Items.SortDescriptions.Count > 0)
            {
                return;
            }

            var first = true;
            foreach (var gvc in gv.Columns)
            {
                if (first)
                {
                    // With no SortDescriptions present, ApplySort sorts the first column
                    // ascending.
                    EnableGridViewSortApplySort(lv, gv, gvc);
                    first = false;
                }
                else
                {
                    CurrentSortColumnSetGlyph(gvc, null);
                }
            }
        }

        public static void EnableGridViewSortGVHClicked(object sender, RoutedEventArgs e)
        {
            // Click also bubbles up from other buttons in the ListView, so only
            // GridViewColumnHeaders with a Column go on.
            var gvch = e.OriginalSource as GridViewColumnHeader;
            if (gvch == null)
            {
                return;
            }
            var gvc = gvch.Column;
            if (gvc == null)
            {
                return;
            }
            // The ListView is found by walking up from the header.
            var lv = VisualUpwardSearch<ListView>(gvch);
            if (lv == null)
            {
                return;
            }
            var gv = lv.View as GridView;
            if (gv == null)
            {
                return;
            }

            EnableGridViewSortApplySort(lv, gv, gvc);
        }

        public static void EnableGridViewSortApplySort(ListView lv, GridView gv, GridViewColumn gvc)
        {
            // Does nothing unless sorting is enabled on this ListView.
            if (!GetEnableGridViewSort(lv))
            {
                return;
            }

            // Name choice order: the column's GridViewSortPropertyName, then the
            // DisplayMemberBinding path (for example {Binding Name} gives "Name"), then the fixed
            // name "ImageColumn".
            var propertyName = GetGridViewSortPropertyName(gvc);
            if (string.IsNullOrEmpty(propertyName))
            {
                var binding = gvc.DisplayMemberBinding as Binding;
                if (binding != null && binding.Path != null)
                {
                    propertyName = binding.Path.Path;
                }

                if (string.IsNullOrEmpty(propertyName))
                {
                    propertyName = "ImageColumn";
                }
            }

            ApplySort(lv.Items, propertyName);

            //update UI
            SetCurrentSortColumn(gv, gvc);
            CurrentSortColumnSetGlyph(gvc, lv);
        }

        /// <summary>
        /// Clears and reapplies Sort
        /// </summary>
        public static void ApplySort(ICollectionView view, string propertyName)
        {
            if (string.IsNullOrEmpty(propertyName))
            {
                return;
            }

            var dir = ListSortDirection.Ascending;
            if (view.SortDescriptions.Count > 0)
            {
                var currentSort = view.SortDescriptions[0];
                // string.Equals is ordinal, so "name" and "Name" count as different properties.
                if (currentSort.PropertyName.Equals(propertyName))
                {
                    if (currentSort.Direction == ListSortDirection.Ascending)
                    {
                        dir = ListSortDirection.Descending;
                    }
                    else
                    {
                        dir = ListSortDirection.Ascending;
                    }
                }
                view.SortDescriptions.Clear();
            }

            view.SortDescriptions.Add(new SortDescription(propertyName, dir));
        }

        #endregion

        #region DragDropListBoxItemMoveHandler

        /// <summary>
        /// Set on a source ListView to the ListView that double-clicked items move into.
        /// </summary>
        public static readonly DependencyProperty DoubleClickTargetProperty =
            DependencyProperty.RegisterAttached("DoubleClickTarget", typeof(ListView), typeof(ListViewUtil), new PropertyMetadata(null, DoubleClickTargetChanged));

        private static void DoubleClickTargetChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var lv = d as ListView;
            if (lv != null && e.NewValue != null)
            {
                MouseDoubleClickWeakEventManager.AddListener(lv, _handler);
            }
        }

        /// <summary>
        /// Moves the source's SelectedItem out of its own items list and into the target's list.
        /// The double click must land inside a ListViewItem, which is checked by walking up from
        /// the element directly under the mouse, so double clicks on headers or empty space move
        /// nothing.
        /// </summary>
        private static void uiElement_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                var lv = sender as ListView;
                if (lv == null)
                {
                    return;
                }

                var targetListView = GetDoubleClickTarget(lv);
                if (targetListView == null)
                {
                    return;
                }

                var inputElement = e.MouseDevice.DirectlyOver;
                if (inputElement != null && inputElement is FrameworkElement && VisualTreeHelperWrapper.FindAncestor<ListViewItem>(inputElement as DependencyObject) != null)
                {

                    var itemsSource1 = lv.ItemsSource;
                    var itemsSource2 = targetListView.ItemsSource;

                    // For an ICollectionView the SourceCollection is used; a source that is not an
                    // IList gives null, and then nothing is moved.
                    var list1 = GetList(itemsSource1);
                    var list2 = GetList(itemsSource2);
                    var lvDdlb = sender as ListView;
                    if (lvDdlb != null && lvDdlb.SelectedItem != null && list1 != null && list2 != null)
                    {
                        var ddTarget = lvDdlb.SelectedItem;
                        // If both ListViews share one list, the item is removed and re-added, so
                        // it ends up at the end of that list.
                        list1.Remove(ddTarget);
                        list2.Add(ddTarget);
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, including those from lists that cannot be
                // resized such as arrays.
                Util.LogError(ex);
            }
        }

        public static IList GetList(IEnumerable enumerable)
        {
            if (enumerable is ICollectionView)
            {
                return ((ICollectionView)enumerable).SourceCollection as IList;
            }
            return enumerable as IList;
        }

        #endregion

        #region utils

        public static ListView GetDoubleClickTarget(DependencyObject d)
        {
            return (ListView)d.GetValue(DoubleClickTargetProperty);
        }

        public static void SetDoubleClickTarget(DependencyObject d, ListView value)
        {
            d.SetValue(DoubleClickTargetProperty, value);
        }

        /// <summary>
        /// Returns source itself when it is already a T, otherwise the nearest ancestor of type T,
        /// or null.
        /// </summary>
        public static T VisualUpwardSearch<T>(DependencyObject source) where T : DependencyObject
        {
            return VisualUpwardSearch(source, x => x is T) as T;
        }

        /// <summary>
        /// Walks up the visual tree. When an element has no visual parent, or is not a Visual or
        /// Visual3D (such as a content element), it falls back to the logical parent. Returns null
        /// once the root is passed without a match.
        /// </summary>
        public static DependencyObject VisualUpwardSearch(DependencyObject source, Predicate<DependencyObject> match)
        {
            DependencyObject returnVal = source;

            while (returnVal != null && !match(returnVal))
            {
                DependencyObject tempReturnVal = null;
                if (returnVal is Visual || returnVal is Visual3D)
                {
                    tempReturnVal = VisualTreeHelper.GetParent(returnVal);
                }
                if (tempReturnVal == null)
                {
                    returnVal = LogicalTreeHelper.GetParent(returnVal);
                }
                else returnVal = tempReturnVal;
            }

            return returnVal;
        }

        #endregion

        /// <summary>
        /// A single entry point for all three managers this shared instance is subscribed to; any
        /// other manager type is ignored but still reported as handled.
        /// </summary>
        public bool ReceiveWeakEvent(Type managerType, object sender, EventArgs e)
        {
            if (managerType == typeof(LoadedWeakEventManager))
            {
                EnableGridViewSortLVLoaded(sender, e as RoutedEventArgs);
            }
            else if (managerType == typeof(SelectionChangedWeakEventManager))
            {
                lv_SelectionChanged(sender, e as SelectionChangedEventArgs);
            }
            else if (managerType == typeof(MouseDoubleClickWeakEventManager))
            {
                uiElement_MouseDoubleClick(sender, e as MouseButtonEventArgs);
            }
            return true;
        }
    }
}
