/*
 * A single-select, details-view list control that puts a veto step in front of every selection
 * change and lets the user reorder its own rows by dragging. Clicks, and key releases other than
 * Return and Tab, go through RaiseBeforeSelectedChange. It keeps the previous item selected while
 * BeforeSelectedChange decides, and raises the hiding SelectedIndexChanged only when the change is
 * accepted. During a drag, DragOver moves row contents live through DragNDropMove. The shared
 * fields mDragDropOriginalIndex and mDragDropLatestIndex let DragLeave, DragEnter and DragDrop
 * undo or reapply that preview. Key down and up go to the form-flow data object, which can reach
 * default handling through the Base* methods.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Cyritia.Main.CustomControls.FormFlow;

namespace Cyritia.Main.CustomControls
{
    public class ImprovedListview : ListView, FormFlow.IFormFlowComponent
    {
        #region Event delegates

        /// <summary>
        /// Handlers set Cancel to true to keep the current selection; nextItem is the item the user
        /// just chose.
        /// </summary>
        public delegate void BeforeSelectedChangeEventHandler(object sender,
                                                              object nextItem,
                                                              ref Boolean Cancel);

        /// <summary>
        /// Setting Cancel stops the drag before any drag-drop operation starts, so no row moves.
        /// </summary>
        public delegate void BeforeItemDragStartEventHandler(object sender,
                                                             ListViewItem DragItem,
                                                             ref Boolean Cancel);

        /// <summary>
        /// Raised on each DragOver step onto another row; setting Cancel shows the no-drop effect
        /// and leaves the rows where they are.
        /// </summary>
        public delegate void AllowItemDropEventHandler(object sender,
                                                       ListViewItem DragItem,
                                                       ListViewItem DropItem,
                                                       ref bool Cancel);

        /// <summary>
        /// Raised after a move is already shown: DragItem is the moved row in its new slot,
        /// TargetItem its neighbour, and setting Cancel moves the row back.
        /// </summary>
        public delegate void DoItemDraggedEventHandler(object sender,
                                                      ListViewItem DragItem,
                                                      ListViewItem TargetItem,
                                                      ref bool Cancel);

        #endregion

        #region Event declarations

        public event BeforeSelectedChangeEventHandler BeforeSelectedChange;
        public event BeforeItemDragStartEventHandler BeforeItemDragStart;
        public event AllowItemDropEventHandler AllowItemDrop;
        public event DoItemDraggedEventHandler DoItemDragged;
        /// <summary>
        /// Hides ListView.SelectedIndexChanged; this event is raised only from
        /// RaiseBeforeSelectedChange, after a change has been accepted.
        /// </summary>
        public new event EventHandler SelectedIndexChanged;

        #endregion

        /// <summary>
        /// Slot the dragged row started from; -1 when no drag from this list is in progress, which
        /// turns DragNDropMove calls into no-ops.
        /// </summary>
        private int mDragDropOriginalIndex = -1;
        /// <summary>
        /// Slot the dragged row's contents occupy now after live moves; equals the original slot
        /// until the first DragOver move.
        /// </summary>
        private int mDragDropLatestIndex = -1;

        /// <summary>
        /// Drag payload holding the dragged row's current slot and the list it came from, so that
        /// other lists can refuse it.
        /// </summary>
        private class DraggedItem
        {
            public int Index;
            public ImprovedListview Listview;
        }

        private readonly FormFlowControlData _formFlowData = new FormFlowControlData();

        /// <summary>
    /// Required designer variable.
    /// </summary>
        private IContainer components;


        public ImprovedListview()
        {
            //This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Selection logic reads only SelectedItems[0], so single-select is fixed here and by
            // the MultiSelect setter.
            base.MultiSelect = false;
            base.View = View.Details;
        }

        /// <summary>
        ///  Disposes of 
        ///  the resources (other than memory) used by the ListView.
        /// </summary>
        /// <param name="disposing">
        ///True to release both managed and unmanaged resources; false to release only unmanaged resources.
        ///</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Designer generated code
        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.components = new Container();
        }
        #endregion

        public new Boolean MultiSelect
        {
            get { return base.MultiSelect; }
            // Any assigned value is discarded; the list stays single-select.
            set { base.MultiSelect = false; }
        }

        public new View View
        {
            get { return base.View; }
            // Any assigned value is discarded; the list stays in Details view.
            set { base.View = View.Details; }
        }

        private Boolean mItemDragModeOn;
        /// <summary>
        /// Turning this on also sets AllowDrop so drag events reach the control; turning it off
        /// leaves AllowDrop as it is, but the drag overrides then fall back to base behavior.
        /// </summary>
        public Boolean ItemDragModeOn
        {
            get { return mItemDragModeOn; }
            set
            {
                mItemDragModeOn = value;
                if (value)
                    AllowDrop = true;
            }
        }

        public new ListViewItem TopItem
        {
            set
            {
                if (DesignMode == true)
                    return;

                // Scrolling to the last row first means the next EnsureVisible scrolls back up
                // only as far as needed, which leaves value as the top row. Example: with 50 rows
                // and 10 visible, showing row 49 and then ensuring row 20 places row 20 first.
                base.Items[base.Items.Count - 1].EnsureVisible();

                value.EnsureVisible();
            }
            get { return base.TopItem; }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        #region Item selection

        /// <summary>
        /// Last selection that BeforeSelectedChange accepted; this row is put back while a new
        /// choice is being checked.
        /// </summary>
        private ListViewItem mOldItem;

        /// <summary>
        /// sender is cast to ListView, so it must be one; both callers pass this control.
        /// </summary>
        private void RaiseBeforeSelectedChange(Object sender)
        {
            ListView lvw = null;
            ListViewItem selectedItem = null;
            Boolean cancel = false;

            lvw = (ListView)sender;

            // When nothing is selected, for example after a click on empty space, the previous
            // item is forgotten.
            if (lvw.SelectedItems.Count <= 0)
            {
                this.mOldItem = null;
                return;
            }

            selectedItem = lvw.SelectedItems[0];
            // Clearing the selection fires OnSelectedIndexChanged, which nulls mOldItem when
            // nothing is selected; saving and restoring the field keeps the previous item across
            // that step.
            ListViewItem oldItem = this.mOldItem;
            lvw.SelectedItems.Clear();
            this.mOldItem = oldItem;

            // The previous item is shown as selected while handlers decide, so a veto leaves the
            // view as it was.
            if (mOldItem != null)
            {
                mOldItem.Selected = true;
            }

            if (BeforeSelectedChange != null)
            {
                BeforeSelectedChange(sender, selectedItem, ref cancel);
            }

            // On cancel, mOldItem keeps its value and regains focus and visibility; on accept, the
            // new item becomes mOldItem and SelectedIndexChanged is raised.
            if (cancel == true)
            {
                if (mOldItem != null)
                {
                    mOldItem.Focused = true;
                    mOldItem.EnsureVisible();
                }
            }
            else
            {
                this.mOldItem = selectedItem;
                selectedItem.Selected = true;
                selectedItem.Focused = true;

                if (SelectedIndexChanged != null)
                    SelectedIndexChanged(sender, new EventArgs());
            }

            // Runs in both outcomes, so the list holds focus after the handlers return.
            lvw.Focus();
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // Runs after base.OnClick, when the clicked row is already in SelectedItems.
            RaiseBeforeSelectedChange(this);
        }

        /// <summary>
        /// Only forgets mOldItem once the selection is empty; the hiding SelectedIndexChanged event
        /// is raised elsewhere.
        /// </summary>
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (this.SelectedItems.Count < 1)
                this.mOldItem = null;
        }

        /// <summary>
        /// Hides ListView.BeginUpdate, so it runs only through an ImprovedListview reference. It
        /// detaches the sorter so that items added during the update are not sorted one at a time.
        /// Calls must be paired and not nested, since lvc keeps a single saved sorter.
        /// </summary>
        public void BeginUpdate()
        {
            base.BeginUpdate();
            lvc = this.ListViewItemSorter;
            this.ListViewItemSorter = null;
        }

        public void EndUpdate()
        {
            // Reassigning the saved sorter makes the ListView sort once, before painting resumes.
            this.ListViewItemSorter = lvc;
            base.EndUpdate();
        }

        /// <summary>
        /// Sorter saved by BeginUpdate for EndUpdate to restore.
        /// </summary>
        IComparer lvc = null;

        #endregion  

        #region Keybord methods

        protected override bool IsInputKey(Keys keyData)
        {
            // Tab and one extra Shift key combination are reported as input keys, so they arrive
            // in OnKeyDown instead of moving focus between controls.
            return (base.IsInputKey(keyData)
                    || (keyData == Keys.Tab)
                    || (keyData == (Keys.LButton | Keys.Back | Keys.Shift)) /* Ehm... */
                    ) ? true : false;
        }

        /// <summary>
        /// Lets the form-flow handler run the default ListView key handling that the overrides
        /// below bypass.
        /// </summary>
        public void BaseKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
        }

        public void BaseKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
        }

        public void BaseKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
        }

        /// <summary>
        /// Key down goes only to the form-flow data; default handling runs only if that object
        /// calls BaseKeyDown.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            this._formFlowData.HandleOnKeyDown(this, e);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            // Return and Tab releases go to form flow. Any other release may have moved the
            // selection from the keyboard, so it goes through the same veto as a click.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                _formFlowData.HandleOnKeyUp(this, e);
                return;
            }

            RaiseBeforeSelectedChange(this);
        }
        #endregion

        #region Item dragging

        /// <summary>
        /// Without drag mode, the base ItemDrag behavior runs instead.
        /// </summary>
        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            ListViewItem dragItem = null;
            bool cancel = false;
            DraggedItem di = null;

            if (this.ItemDragModeOn == true)
            {
                dragItem = (ListViewItem)e.Item;

                if (this.BeforeItemDragStart != null)
                {
                    BeforeItemDragStart(this, dragItem, ref cancel);
                }

                if (cancel == true)
                {
                    return;
                }

                // Both indices start at the dragged slot; DragOver advances the latest one as the
                // rows shift.
                mDragDropOriginalIndex = ((ListViewItem)e.Item).Index;
                mDragDropLatestIndex = mDragDropOriginalIndex;

                di = new DraggedItem()
                         {
                             Index = ((ListViewItem) e.Item).Index,
                             Listview = this
                         };

                // DoDragDrop returns only when the drag ends, so the indices are cleared here
                // whether the row was dropped, cancelled or released outside the list.
                this.DoDragDrop(di, DragDropEffects.Move);

                mDragDropOriginalIndex = -1;
                mDragDropLatestIndex = -1;
            }
            else
            {
                base.OnItemDrag(e);
            }
        }

        /// <summary>
        /// Moves the contents of slot fromIndex to toIndex and shifts the rows in between by one
        /// toward fromIndex. The row objects stay in place and only their fields move, through
        /// CopyListViewItems. Example: A,B,C,D with fromIndex 1 and toIndex 3 saves B, copies C to
        /// 1 and D to 2, then B to 3, giving A,C,D,B.
        /// </summary>
        private void DragNDropMove(int fromIndex, int toIndex)
        {
            ListViewItem tmpitem = new ListViewItem();

            // A -1 index (no drag in progress) or an unchanged slot makes this a no-op, which lets
            // callers undo or reapply without checking first.
            if ((fromIndex == -1) | (toIndex == -1) | (fromIndex == toIndex))
            {
                return;
            }

            CopyListViewItems(Items[fromIndex], tmpitem);

            if (fromIndex < toIndex)
            {
                for (int i = fromIndex; i < toIndex; i++)
                {
                    CopyListViewItems(Items[i + 1], Items[i]);
                }
            }
            else
            {
                for (int i = fromIndex; i > toIndex; i--)
                {
                    CopyListViewItems(Items[i - 1], Items[i]);
                }
            }

            CopyListViewItems(tmpitem, Items[toIndex]);
        }

        public void MoveItem(int index, Boolean up)
        {
            int newIndex = 0;
            bool cancel = false;

            // Only one-slot moves inside the list are made; moving down from the last row or up
            // from row 0 returns without raising anything.
            if ((up == false) & (index + 1 < Items.Count))
            {
                newIndex = index + 1;
            }
            else if ((up == true) & (index > 0))
            {
                newIndex = index - 1;
            }
            else
            {
                return;
            }

            // The swap happens before DoItemDragged is raised, so the handler sees the rows
            // already exchanged.
            DragNDropMove(index, newIndex);

            if (DoItemDragged != null)
            {
                // The moved row is now at newIndex, and the row it passed sits at index.
                DoItemDragged(this, Items[newIndex], Items[index], ref cancel);
            }

            if (cancel)
            {
                // Repeating a one-slot move swaps the same two rows back. Example: moving index 2
                // down gives newIndex 3, and the second call swaps rows 2 and 3 again, restoring
                // the order.
                DragNDropMove(index, newIndex);
            }
        }

        protected override void OnDragLeave(EventArgs e)
        {
            if (!ItemDragModeOn)
            {
                base.OnDragLeave(e);
                return;
            }

            // Leaving the list undoes the live preview by moving the row from its latest slot back
            // to where it started.
            DragNDropMove(mDragDropLatestIndex, mDragDropOriginalIndex);
        }

        protected override void OnDragEnter(DragEventArgs drgevent)
        {
            if (!ItemDragModeOn)
            {
                base.OnDragEnter(drgevent);
                return;
            }

            // Only a DraggedItem payload is handled here, and the preview undone on DragLeave is
            // reapplied. On the first enter both indices are equal, and on a list that did not
            // start the drag they are -1, so nothing moves.
            if (drgevent.Data.GetDataPresent(new DraggedItem().GetType()))
            {
                drgevent.Effect = DragDropEffects.Move;
                DragNDropMove(mDragDropOriginalIndex, mDragDropLatestIndex);
            }
            else
            {
                base.OnDragEnter(drgevent);
            }
        }

        protected override void OnDragOver(DragEventArgs drgevent)
        {
            Point cp = new Point();
            ListViewItem dropItem = null;
            ListViewItem dragItem = null;
            DraggedItem di = null;
            int newIndex = 0;
            int oldIndex = 0;
            bool cancel = false;

            if ((this.ItemDragModeOn == false)
                 | (!drgevent.Data.GetDataPresent(new DraggedItem().GetType())))
            {
                base.OnDragOver(drgevent);
                return;
            }

            // Drag coordinates are in screen space and must be converted before hit-testing.
            cp = PointToClient(new Point(drgevent.X, drgevent.Y));
            dropItem = GetItemAt(cp.X, cp.Y);

            if (dropItem == null)
            {
                drgevent.Effect = DragDropEffects.None;
                return;
            }

            di = (DraggedItem)drgevent.Data.GetData(new DraggedItem().GetType());

            // A row dragged from another ImprovedListview is refused, since its index would not
            // refer to this list's rows.
            if (di.Listview != this)
            {
                drgevent.Effect = DragDropEffects.None;
                return;
            }

            // This is read after the owner check, so the index always refers to this list's items.
            dragItem = Items[di.Index];
            
            dropItem.EnsureVisible();

            // Scroll
            if (cp.Y > (this.Height - 30))
            {
                // Within 30 pixels of the bottom edge, the row below the hovered one is brought
                // into view, so holding the cursor there scrolls down one row at a time; newIndex
                // is reassigned right after.
                newIndex = dropItem.Index + 1;

                if (newIndex < this.Items.Count)
                {
                    this.Items[newIndex].EnsureVisible();
                }
            }

            newIndex = dropItem.Index;
            oldIndex = di.Index;

            // Hovering over the row's own current slot needs no move and raises no AllowItemDrop.
            if (newIndex == oldIndex)
                return;

            if (AllowItemDrop != null)
            {
                AllowItemDrop(this, dragItem, dropItem, ref cancel);
            }

            if (cancel)
            {
                drgevent.Effect = DragDropEffects.None;
                return;
            }
            else
            {
                drgevent.Effect = DragDropEffects.Move;
            }

            // The row moves live under the cursor. di.Index and mDragDropLatestIndex follow it, so
            // the next step moves from there and DragLeave or a cancelled drop can return it to
            // mDragDropOriginalIndex. Example: starting at 1 and hovering over 4 then 2 moves 1 to
            // 4, then 4 to 2.
            DragNDropMove(oldIndex, newIndex);
            di.Index = newIndex;
            mDragDropLatestIndex = newIndex;

            Items[di.Index].Selected = true;
        }

        /// <summary>
        /// By drop time the row already sits in its final slot from DragOver; this method only
        /// confirms the move through DoItemDragged or undoes it.
        /// </summary>
        protected override void OnDragDrop(DragEventArgs drgevent)
        {
            ListViewItem fromItem = null;
            ListViewItem toItem = null;
            DraggedItem di = null;
            bool cancel = false;

            if ((this.ItemDragModeOn == false)
                 | (!drgevent.Data.GetDataPresent(new DraggedItem().GetType())))
            {
                base.OnDragDrop(drgevent);
                return;
            }

            di = (DraggedItem)drgevent.Data.GetData(new DraggedItem().GetType());
           
            if (di.Listview != this)
            {
                base.OnDragDrop(drgevent);
                return;
            }

            fromItem = Items[di.Index];

            // toItem is the row next to the moved one, on the side it came from. Example: original
            // slot 1 and drop at 3 gives fromItem at 3 and toItem at 2; a drop at 0 gives toItem
            // at 1.
            if (fromItem.Index < mDragDropOriginalIndex)
            {
                toItem = Items[fromItem.Index + 1];
            }
            else if (fromItem.Index > mDragDropOriginalIndex)
            {
                toItem = Items[fromItem.Index - 1];
            }
            else
            {
                // Dropped back at the start, so there is no move to report; the undo is a no-op
                // when nothing moved.
                DragNDropMove(mDragDropLatestIndex, mDragDropOriginalIndex);
                return;
            }

            if ((toItem == fromItem) | (toItem == null))
            {
                DragNDropMove(mDragDropLatestIndex, mDragDropOriginalIndex);
                return;
            }

            if (DoItemDragged != null)
            {
                DoItemDragged(this, fromItem, toItem, ref cancel);
            }

            if (cancel)
            {
                // A veto moves the row back from its latest slot to its original one.
                DragNDropMove(mDragDropLatestIndex, mDragDropOriginalIndex);
            }

            mDragDropOriginalIndex = -1;
            mDragDropLatestIndex = -1;
        }

        /// <summary>
        /// Only the text, tag, both image indices, checked state and subitems are written; other
        /// item properties stay with the target row.
        /// </summary>
        protected void CopyListViewItems(ListViewItem FromItem, ListViewItem ToItem)
        {
            int i = 0;
            ListViewItem.ListViewSubItem lvsi = null;

            // Clearing first keeps old subitems from piling up when rows are copied repeatedly
            // during a drag.
            ToItem.SubItems.Clear();

            ToItem.Text = FromItem.Text;
            ToItem.Tag = FromItem.Tag;
            ToItem.ImageIndex = FromItem.ImageIndex;
            ToItem.StateImageIndex = FromItem.StateImageIndex;
            ToItem.Checked = FromItem.Checked;

            // Starts at 1 because subitem 0 carries the item text, which is already set through
            // Text.
            for (i = 1; i < FromItem.SubItems.Count; i++)
            {
                lvsi = FromItem.SubItems[i];
                ToItem.SubItems.Add(lvsi);
            }
        }

        #endregion

        #region IFormFlowComponent Members

        public FormFlowControlData FormFlowData
        {
            get { return _formFlowData; }
        }

        public Boolean Mandatory
        {
            get { return _formFlowData.Mandatory; }
            set { _formFlowData.Mandatory = value; }
        }

        public Boolean FormFlowEnabled
        {
            get { return _formFlowData.FormFlowEnabled; }
            set { _formFlowData.FormFlowEnabled = value; }
        }

        /// <summary>
        /// For form flow, the list reports no child stops and always counts as a valid stop.
        /// </summary>
        public Boolean HasMajorStopChildren
        {
            get { return false; }
        }

        public Boolean IsValidStop
        {
            get { return true; }
        }

        /// <summary>
        /// dest is ignored; the list simply takes focus.
        /// </summary>
        public void SetFocus(Common.FormFlow.Destinations dest)
        {
            Focus();
        }

        #endregion
    }
}
