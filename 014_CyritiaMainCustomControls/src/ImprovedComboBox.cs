/*
 * Extends the WinForms ComboBox with owner-drawn rows, inactive (hidden) items and type-ahead
 * search, and connects it to the form flow key handling. SearchCollection keeps every item in its
 * own ArrayList, while the native ComboBox list holds only the items currently shown.
 * SelectedIndex, Search and SearchAndSelect work in full-list indices, and selecting an item makes
 * it visible first. Key events feed DoSearch, which builds the typed prefix in mText, finds a
 * match through an IComparingObject and selects it. A timer closes a dropdown that typing opened.
 * With MultiSearch on, the first typed character picks a search column, which changes what each
 * item's ToString returns and so what is matched and sorted.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using Cyritia.Main.Common;
using Cyritia.Main.Common.FormFlow;
using Cyritia.Main.CustomControls.FormFlow;
using Cyritia.Main.Utility;

namespace Cyritia.Main.CustomControls
{
    public class ImprovedComboBox : ComboBox, IFormFlowComponent
    {
        #region "Nested Types"

        /// <summary>
        /// Used with Invoke so SelectedItem can be read and written from a thread other than the
        /// one that owns the control.
        /// </summary>
        private delegate ImprovedComboBoxItem GetSelectedItem();
        private delegate void SetSelectedItem(ImprovedComboBoxItem value);
        public interface IComparingObject
        {
            /// <summary>
            /// The match rule for SearchCollection.Search; Key is whatever the caller passed to
            /// Search or SearchAndSelect.
            /// </summary>
            bool Compare(ImprovedComboBoxItem Item, object Key);
        }
        public class CompareItemId : IComparingObject
        {
            #region IComparingObject Members

            public bool Compare(ImprovedComboBoxItem Item, object key)
            {
                // Equals on the boxed int id, so the key must itself be an int: a long or a string
                // with the same value never matches.
                return Item.ItemId.Equals(key);
            }

            #endregion
        }
        public class ActiveComparer : IComparingObject
        {
            #region IComparingObject Members

            /// <summary>
            /// Ignores the key and matches any active item; SelectFirstActive relies on this.
            /// </summary>
            public bool Compare(ImprovedComboBoxItem Item, object Key)
            {
                if (Item.Active == true) return true;
                else return false;
            }

            #endregion
        }
        public class CompareTextBegin : IComparingObject
        {
            #region IComparingObject Members

            public bool Compare(ImprovedComboBoxItem Item, object Key)
            {
                string myKey = null;
                myKey = Convert.ToString(Key);
                // Case-insensitive prefix match on Text that accepts only active items, so "ca"
                // matches an active "Cat" but not an inactive "Car". A null key becomes an empty
                // string and matches the first active item checked.
                if ((Item.Text.Length >= myKey.Length) & (Item.Text.ToLower().StartsWith(myKey.ToLower())) & Item.Active == true) return true;
                else return false;
            }

            #endregion
        }
        public class CompareTag : IComparingObject
        {
            #region IComparingObject Members

            public bool Compare(ImprovedComboBoxItem Item, object Key)
            {
                // Compares two object references, so a boxed number, or an equal string held in
                // another instance, does not match.
                if (Item.Tag == Key) return true;
                else return false;
            }

            #endregion
        }
        public class CompareToStringBegin : IComparingObject
        {
            #region IComparingObject Members

            public bool Compare(ImprovedComboBoxItem Item, object Key)
            {
                string myKey = null;
                myKey = Convert.ToString(Key);
                // Same prefix rule as CompareTextBegin, but against ToString, which returns the
                // current search column's text when the owner has SearchColumn set.
                if ((Item.ToString().Length >= myKey.Length) & (Item.ToString().ToLower().StartsWith(myKey.ToLower())) & Item.Active == true)
                {
                    return true;
                }
                else return false;
            }

            #endregion
        }
        /// <summary>
        /// Two-level item store. The ArrayList base holds every item added, active or not, in
        /// insertion order; realMe is the native ComboBox list and holds only the items currently
        /// shown. Add, IndexOf and Search return full-list positions, and VisibleItemsIndex returns
        /// the native position.
        /// </summary>
        public class SearchCollection : ArrayList, IDisposable
        {
            #region Fields

            private ImprovedComboBox mOwner;
            /// <summary>
            /// The ComboBox's own item collection, which acts as the visible list; updateRealMe
            /// re-points it when Sorted changes.
            /// </summary>
            private ComboBox.ObjectCollection realMe;

            #endregion

            #region "CTRs"

            public SearchCollection(ImprovedComboBox owner, ComboBox.ObjectCollection oc)
            {
                mOwner = owner;
                realMe = oc;
            }

            #endregion

            #region "Methods"

            /// <summary>
            /// Convenience overloads wrap the text and ids in a CboItem and go through
            /// Add(ImprovedComboBoxItem).
            /// </summary>
            public int Add(string text, int newitemId, int newOFF_Id, bool newDefault, bool newActive)
            {
                return Add(new CboItem(text, newitemId, newOFF_Id, newDefault, newActive));
            }


            public int Add(string text)
            {
                return Add(new CboItem(text));
            }


            public int Add(string text, int ItemId)
            {
                return Add(new CboItem(text, ItemId));
            }

            /// <summary>
            /// Stores the item in the full list and attaches it to the owner; only an active item
            /// also goes into the visible list. Returns the full-list index for an active item and
            /// -1 for a null or inactive one, although an inactive item is still stored and can be
            /// shown later.
            /// </summary>
            public int Add(ImprovedComboBoxItem o)
            {
                int result = 0;


                if (o == null)
                    return -1;


                try
                {

                    result = base.Add(o);
                    // Owner has to be set, because the item's Active setter uses it to show or
                    // hide itself in this collection.
                    o.Owner = mOwner;

                    if (o.Active == true)
                    {
                        realMe.Add(o);
                        return result;
                    }
                    else return -1;

                }
                catch
                {
                    // If storing or attaching throws, the item is still shown, and the index
                    // reached so far is returned (0 if base.Add itself threw).
                    realMe.Add(o);
                    return result;
                }
            }

            public void AddRange(ImprovedComboBoxItem[] items)
            {
                // BeginUpdate and EndUpdate around the loop keep the native list from repainting
                // after each item.
                mOwner.BeginUpdate();
                foreach (var item in items)
                {
                    Add(item);
                }
                mOwner.EndUpdate();
            }

            public void AddRange(System.Collections.Generic.List<ImprovedComboBoxItem> items)
            {
                AddRange(items.ToArray());
            }

            public void AddRange(System.Collections.Generic.List<CboItem> items)
            {
                // The CboItem[] from ToArray converts to ImprovedComboBoxItem[] through array
                // covariance, which List<T> itself does not allow.
                ImprovedComboBoxItem[] itemArray = items.ToArray();
                AddRange(itemArray);
            }

            public ImprovedComboBoxItem Item(int Index)
            {
                try
                {
                    // Full-list lookup; an out-of-range index, or an entry that is not an
                    // ImprovedComboBoxItem, gives null instead of an exception.
                    return (ImprovedComboBoxItem)base[Index];

                }
                catch
                {
                    return null;
                }
            }


            public void HideAllInactives()
            {

                object temp = null;
                ImprovedComboBoxItem cItem = null;
                int i = 0;


                // Walks the visible list from the end, so removing an entry does not shift the
                // entries still to be visited. The current selection stays visible even when it is
                // inactive, and entries that fail the cast are left in place.
                for (i = realMe.Count - 1; i >= 0; i += -1)
                {
                    temp = realMe[i];
                    try
                    {
                        cItem = (ImprovedComboBoxItem)temp;
                        if ((cItem.Active == false) & (mOwner.SelectedItem != cItem))
                        {
                            realMe.Remove(temp);
                        }
                    }
                    catch
                    {
                    }
                }
            }


            /// <summary>
            /// Re-adds each active item that the native list lacks. New entries are appended, or
            /// placed by the native sort when Sorted is on.
            /// </summary>
            public void ShowAllActives()
            {

                foreach (object temp in this)
                {
                    try
                    {
                        if (((ImprovedComboBoxItem)temp).Active == true)
                        {
                            if (!(realMe.Contains(temp)))
                            {
                                realMe.Add(temp);
                            }

                        }
                    }
                    catch
                    {
                    }
                }

            }

            public new void Clear()
            {

                // The search reset runs first, while the items still exist, because it reselects
                // the current item through Show. Both the full list and the visible list are then
                // emptied.
                mOwner.ClearTextSearch();
                base.Clear();
                realMe.Clear();
                base.Clear();

            }

            /// <summary>
            /// Makes an item visible. A stored item is added to the native list if it is absent; an
            /// unknown item goes through Add, which shows it only when it is active. SelectedItem
            /// uses this, so selecting a stored inactive item displays it.
            /// </summary>
            public void Show(ImprovedComboBoxItem o)
            {
                if (base.Contains(o))
                {
                    if (!(realMe.Contains(o)))
                        realMe.Add(o);
                }
                else
                {
                    Add(o);
                }
            }

            public void ShowByIndex(int Index)
            {
                // Index counts the full list, not the visible one.
                Show((ImprovedComboBoxItem)base[Index]);
            }

            public void HideByIndex(int Index)
            {
                Hide(base[Index]);
            }


            /// <summary>
            /// Removes a stored object from the native list only, so it stays in the full list. An
            /// object not yet stored is added to the full list without being shown.
            /// </summary>
            public void Hide(object o)
            {
                if (base.Contains(o))
                    realMe.Remove(o);
                else base.Add(o);
            }

            public int IndexOf(object o)
            {

                // Full-list position, the same index that SelectedIndex and Search use.
                return base.IndexOf(o);
            }


            /// <summary>
            /// Position in the native list, or -1 when the object is not currently shown.
            /// </summary>
            public int VisibleItemsIndex(object o)
            {
                try
                {
                    if (realMe.Contains(o))
                        return realMe.IndexOf(o);
                }
                catch
                {
                }
                return -1;

            }


            /// <summary>
            /// Two passes. Visible items are checked first, in displayed order; then only inactive
            /// items are checked, from the full list. A shown match therefore wins over a hidden
            /// one; with CompareItemId, a hidden item with id 7 is still found in the second pass.
            /// The index returned is a full-list position, and a failed cast or a comparer
            /// exception ends the search with -1.
            /// </summary>
            public int Search(object Key, IComparingObject CompareingObject)
            {

                ImprovedComboBoxItem cItem = null;
                int i = 0;

                i = 0;
                while (i < realMe.Count)
                {
                    try
                    {
                        cItem = (ImprovedComboBoxItem)realMe[i];
                        if (CompareingObject.Compare(cItem, Key))
                        {
                            return IndexOf(cItem);
                        }
                    }
                    catch
                    {
                        return -1;
                    }
                    i = (i + 1);
                }

                i = 0;
                while (i < Count)
                {
                    try
                    {
                        cItem = (ImprovedComboBoxItem)base[i];
                        if ((cItem.Active == false) && (CompareingObject.Compare(cItem, Key)))
                            return IndexOf(cItem);
                    }
                    catch
                    {
                        return -1;
                    }
                    i = (i + 1);
                }
                return -1;
            }

            /// <summary>
            /// Counts the full list, hidden items included; CountVisible gives the number shown.
            /// </summary>
            public int Count
            {
                get
                {
                    return base.Count;
                }
            }

            public int CountVisible
            {
                get
                {
                    return realMe.Count;
                }
            }

            /// <summary>
            /// Called by Sorted after the base property changes, so realMe refers to the collection
            /// that base.Items returns now.
            /// </summary>
            internal void updateRealMe(System.Windows.Forms.ComboBox.ObjectCollection oc)
            {
                realMe = oc;
            }

            #endregion

            #region IDisposable Members

            /// <summary>
            /// Drops the owner reference and empties the native list; the full list keeps its
            /// entries.
            /// </summary>
            public new void Dispose()
            {
                mOwner = null;
                realMe.Clear();
            }

            #endregion
        }

        #endregion
        #region " Windows Form Designer generated code "

        /// <summary>
        /// MultiSearch lets the first typed character choose a search column; SortOnSearch decides
        /// whether the list is sorted while searching. OwnerDrawFixed hands the painting of every
        /// row to OnDrawItem.
        /// </summary>
        public ImprovedComboBox(bool MultiSearch, bool SortOnSearch)
        {
            //Required by the Windows Form Designer
            InitializeComponent();

            //Add any initialization after the InitializeComponent() call
            DrawMode = DrawMode.OwnerDrawFixed;
            this.MultiSearch = MultiSearch;
            this.SortOnSearch = SortOnSearch;
            DropDownStyle = ComboBoxStyle.DropDown;
            // The parameterless constructor chains here, so this is the only subscription.
            _formFlowData.ExitFormFlow += new ExitFormFlowEventHandler(_formFlowData_ExitFormFlow);
        }

        /// <summary>
        /// Passes the form flow's exit notice on to this control's own ExitFormFlow subscribers.
        /// </summary>
        void _formFlowData_ExitFormFlow(Control sender, Destinations nextStep)
        {
            if (ExitFormFlow != null)
            {
                ExitFormFlow(sender, nextStep);
            }
        }

        public ImprovedComboBox() : this(false, false)
        {
        }

        //Control overrides dispose to clean up the component list.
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
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Auto-close timer for a dropdown that typing opened. SynchronizingObject makes Elapsed
        /// run on the control's thread, and DoSearch sets the interval to 3000 ms each time it arms
        /// the timer.
        /// </summary>
        internal System.Timers.Timer mDropDownTimer;
        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mDropDownTimer = new System.Timers.Timer();
            ((System.ComponentModel.ISupportInitialize)(this.mDropDownTimer)).BeginInit();
            this.mDropDownTimer.Enabled = true;
            this.mDropDownTimer.SynchronizingObject = this;
            ((System.ComponentModel.ISupportInitialize)(this.mDropDownTimer)).EndInit();
            this.mDropDownTimer.Elapsed += new System.Timers.ElapsedEventHandler(mDropDownTimer_Elapsed);
        }

        #endregion

        #region "Fields"

        /// <summary>
        /// Releases the item collection and the image list and detaches the form flow parent; Items
        /// creates a new collection the next time it is read.
        /// </summary>
        private void DisposeItems()
        {
            if ((mItems != null))
            {
                mItems.Dispose();
            }
            mItems = null;
            mImageList = null;
            _formFlowData.FormFlowParent = null;
        }
        #endregion

        #region "Properties"

        public Cyritia.Main.CustomControls.FormFlow.FormFlowControlData FormFlowData
        {
            get
            {
                return _formFlowData;
            }
            set
            {
                // Moves the ExitFormFlow subscription from the old data object to the new one, so
                // the relay follows the current object and the handler is never attached twice.
                if (_formFlowData != null)
                    _formFlowData.ExitFormFlow -= new ExitFormFlowEventHandler(_formFlowData_ExitFormFlow);
                _formFlowData = value;
                if (_formFlowData != null)
                    _formFlowData.ExitFormFlow += new ExitFormFlowEventHandler(_formFlowData_ExitFormFlow);
            }
        }

        /// <summary>
        /// Created along with the control, so the constructor can subscribe to it before any setter
        /// replaces it.
        /// </summary>
        protected Cyritia.Main.CustomControls.FormFlow.FormFlowControlData _formFlowData = new Cyritia.Main.CustomControls.FormFlow.FormFlowControlData();

        public event ExitFormFlowEventHandler ExitFormFlow;
        /// <summary>
        /// Raised from OnSelectedValueChanged after the base handler, once for each selected-value
        /// change.
        /// </summary>
        public event EventHandler ValueIsChanged;
        /// <summary>
        /// When true, rows without their own BackColor get a fixed fill, and the text starts 25
        /// pixels in.
        /// </summary>
        public bool LeftColorBar
        {
            get
            {
                return mLeftColorBar;
            }
            set
            {
                mLeftColorBar = value;
            }
        }

        /// <summary>
        /// When true, typing in DropDownList style opens the list and arms the three-second
        /// auto-close timer.
        /// </summary>
        public bool DropDownOnKeySelect
        {
            get
            {
                return mDropDownOnKeySelect;
            }
            set
            {
                mDropDownOnKeySelect = value;
            }
        }

        protected virtual void OnValueChanged(EventArgs e)
        {
            if (ValueIsChanged != null)
                ValueIsChanged(this, e);

        }
        #endregion

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        #region "Properties"

        public ImageList ImageList
        {
            get
            {
                return mImageList;
            }
            // Raises ItemHeight to fit the images and never lowers it: with 16-pixel images and an
            // ItemHeight of 13, rows become 18 pixels high.
            set
            {
                mImageList = value;
                if ((value != null))
                {
                    if (ItemHeight < value.ImageSize.Height)
                    {
                        ItemHeight = value.ImageSize.Height + 2;
                    }
                }
            }
        }

        /// <summary>
        /// At -1, each item's ToString returns its Text. At 0 or more, ToString returns that search
        /// column's string when the item has one. DoSearch sets 0 or 1 in MultiSearch mode, and
        /// ClearTextSearch resets it to -1.
        /// </summary>
        private int mSearchColumn = -1;
        public int SearchColumn
        {
            get
            {
                return mSearchColumn;
            }
            set
            {
                mSearchColumn = value;
            }
        }

        /// <summary>
        /// Hides ComboBox.Items. The collection is created on first use around the native
        /// collection, which it then treats as the visible list.
        /// </summary>
        public SearchCollection Items
        {
            get
            {
                if ((mItems == null))
                {
                    mItems = new SearchCollection(this, base.Items);
                }

                return mItems;
            }
        }

        public ImprovedComboBoxItem GetItems(int Index)
        {
            // Reads the full list, so Index counts hidden items too.
            return (ImprovedComboBoxItem)Items[Index];
        }

        /// <summary>
        /// Works in full-list indices. The getter looks the selection up in the full list; the
        /// setter selects Items[value], which may be a hidden item that then becomes visible.
        /// Values other than -1 are ignored while the collection is empty.
        /// </summary>
        public new int SelectedIndex
        {
            get
            {
                return Items.IndexOf(SelectedItem);
            }
            set
            {
                if ((value == -1))
                {
                    SelectedItem = null;

                }
                else if ((Items.Count > 0))
                {
                    SelectedItem = ((ImprovedComboBoxItem)(Items[value]));
                }
            }
        }

        /// <summary>
        /// Marshals to the UI thread when needed. The setter first makes the item visible through
        /// Items.Show, so the native control holds the entry it is asked to select. It assigns the
        /// item only when it differs from the current selection.
        /// </summary>
        public new ImprovedComboBoxItem SelectedItem
        {
            get
            {
                if (this.InvokeRequired)
                    return (ImprovedComboBoxItem)this.Invoke(new GetSelectedItem(delegate { { return (ImprovedComboBoxItem)base.SelectedItem; } }));

                return (ImprovedComboBoxItem)base.SelectedItem;
            }
            set
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new SetSelectedItem(delegate(ImprovedComboBoxItem v)
                        {
                            Items.Show(value);
                            if (base.SelectedItem != value)
                            {
                                base.SelectedItem = value;
                            }
                        }), value);

                    return;
                }

                Items.Show(value);
                if (base.SelectedItem != value)
                {
                    base.SelectedItem = value;
                }

            }

        }
        private bool mMultiSearch;
        public bool MultiSearch
        {
            get
            {
                return mMultiSearch;
            }
            set
            {
                mMultiSearch = value;
            }
        }

        private bool mSortOnSearch;
        public bool SortOnSearch
        {
            get
            {
                return mSortOnSearch;
            }
            set
            {
                mSortOnSearch = value;
            }
        }

        /// <summary>
        /// After the base property changes, SearchCollection is re-pointed at base.Items, so its
        /// visible list and the control refer to the same collection.
        /// </summary>
        public new bool Sorted
        {
            get
            {
                return base.Sorted;
            }
            set
            {
                base.Sorted = value;
                if (mItems != null)
                    mItems.updateRealMe(base.Items);
            }
        }

        private ImageList mImageList;
        private System.Windows.Forms.CharacterCasing mCharacterCasing = System.Windows.Forms.CharacterCasing.Normal;

        /// <summary>
        /// Applied only in DropDown style, by ApplyCasing on key-up.
        /// </summary>
        public System.Windows.Forms.CharacterCasing CharacterCasing
        {
            get { return mCharacterCasing; }
            set { mCharacterCasing = value; }
        }



        /// <summary>
        /// Setting it recolours the control at once instead of waiting for the next focus change.
        /// </summary>
        public bool Mandatory
        {
            set
            {
                _formFlowData.Mandatory = value;
                SetBackgroundColor();
            }
            get
            {
                return _formFlowData.Mandatory;
            }
        }


        public bool FormFlowEnabled
        {
            set
            {
                _formFlowData.FormFlowEnabled = value;
            }
            get
            {
                return _formFlowData.FormFlowEnabled;
            }
        }

        public Cyritia.Main.CustomControls.FormFlow.FormFlow FormFlowParent
        {
            set
            {
                _formFlowData.FormFlowParent = value;
            }
            get
            {
                return _formFlowData.FormFlowParent;
            }
        }

        /// <summary>
        /// Fixed answers for the form flow: the box has no child stops and is always a valid stop.
        /// </summary>
        public bool HasMajorStopChildren
        {
            get
            {
                return false;
            }
        }

        public bool IsValidStop
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// The getter returns 0 in the designer or with nothing selected, and otherwise the
        /// selected item's ItemId. A nonzero value written here overwrites the ItemId of the
        /// selected item; it does not select another item, and 0 is ignored.
        /// </summary>
        public int Value
        {
            get
            {
                if (this.DesignMode || this.SelectedItem == null)
                    return 0;
                else
                    return this.SelectedItem.ItemId;

            }
            set
            {
                if (this.DesignMode)
                    return;

                if (value != 0)
                    this.SelectedItem.ItemId = value;
            }
        }
        #endregion

        #region "Methods"
        /// <summary>
        /// Returns the full-list index found by Items.Search, or -1, and changes the selection only
        /// on a match.
        /// </summary>
        public int SearchAndSelect(object Key, IComparingObject CompareingObject)
        {
            int ret = default(int);

            ret = Items.Search(Key, CompareingObject);
            if ((ret > -1))
            {
                SelectedIndex = ret;
            }

            return ret;
        }

        /// <summary>
        /// Selects the first active item in the visible list. Returns -1 when no shown item is
        /// active, because the second pass of Search looks only at inactive items.
        /// </summary>
        public int SelectFirstActive()
        {
            return SearchAndSelect(null, new ActiveComparer());
        }

        public void SelectDefault()
        {
            CboItem.SelectDefault(this);
        }
        #endregion
        /// <summary>
        /// Reading gives 0 when nothing is selected; writing is handed to CboItem.SelectInCombobox.
        /// </summary>
        public int SelectedId
        {
            get
            {
                if (this.SelectedItem == null)
                    return 0;

                return this.SelectedItem.ItemId;
            }
            set
            {
                CboItem.SelectInCombobox(this, value);
            }
        }
        #region "Events"
        /// <summary>
        /// Paints one row. e.Index is a position in the visible list, so the item is read from
        /// base.Items, not from the full list.
        /// </summary>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            SolidBrush myBrush = null;
            int imageIndex = 0;
            int Offset = 0;
            int iHeight = 0;
            int iY = 0;
            bool Active = false;
            Color DrawColor = default(Color);
            Brush solidBMarkedBack = null;
            Brush solidBNormal = null;
            Brush solidBText = null;

            if (e.Index > -1)
            {
                e.DrawBackground();
                e.DrawFocusRectangle();


                Offset = 2;
                iHeight = e.Bounds.Height;

                // DrawColor is also the backdrop passed to DrawImageDisabled for inactive items.
                DrawColor = e.BackColor;
                Active = ((ImprovedComboBoxItem)(base.Items[e.Index])).Active;
                // Background order: the item's own BackColor unless it is Transparent; then, for
                // the highlighted row, a fixed fill inset by one pixel; then the fixed left-bar
                // fill; otherwise the row's normal back colour.
                if (((ImprovedComboBoxItem)(base.Items[e.Index])).BackColor != System.Drawing.Color.Transparent)
                {
                    solidBNormal = new SolidBrush(((ImprovedComboBoxItem)(base.Items[e.Index])).BackColor);
                    e.Graphics.FillRectangle(solidBNormal, e.Bounds.Left, e.Bounds.Top, e.Bounds.Width, iHeight);
                }
                else if (e.BackColor.Equals(SystemColors.Highlight))
                {
                    solidBMarkedBack = new SolidBrush(System.Drawing.Color.FromArgb(181, 190, 214));
                    e.Graphics.FillRectangle(solidBMarkedBack, e.Bounds.Left + 1, e.Bounds.Top + 1, e.Bounds.Width - 2, e.Bounds.Height - 2);
                }
                else if (mLeftColorBar == true)
                {
                    DrawColor = System.Drawing.Color.FromArgb(222, 219, 214);
                    solidBNormal = new SolidBrush(System.Drawing.Color.FromArgb(222, 219, 214));
                    e.Graphics.FillRectangle(solidBNormal, e.Bounds.Left, e.Bounds.Top, e.Bounds.Width, iHeight);
                }
                else
                {

                    solidBMarkedBack = new SolidBrush(DrawColor);
                    e.Graphics.FillRectangle(solidBMarkedBack, e.Bounds.Left, e.Bounds.Top, e.Bounds.Width, e.Bounds.Height);
                }

                if ((mImageList != null))
                {
                    imageIndex = ((ImprovedComboBoxItem)(base.Items[e.Index])).ImageIndex;
                    if ((imageIndex > -1))
                    {
                        // Centres the image vertically: a 20-pixel row with 16-pixel images gives
                        // iY = 2. Active items draw normally, with drawing errors ignored;
                        // inactive items are drawn greyed on DrawColor.
                        iY = (e.Bounds.Height - ImageList.ImageSize.Height) / 2;
                        if ((Active))
                        {
                            try
                            {
                                mImageList.Draw(e.Graphics, e.Bounds.Left + Offset, e.Bounds.Top + iY, imageIndex);
                            }
                            catch (Exception)
                            {
                            }
                        }
                        else
                        {
                            System.Windows.Forms.ControlPaint.DrawImageDisabled(e.Graphics, ImageList.Images[imageIndex], e.Bounds.Left + Offset, e.Bounds.Top + iY, DrawColor);
                        }
                    }
                }

                // Text offset is 25 with the left bar, image width + 6 with an image list (22 for
                // 16-pixel images), and otherwise the 2 set above. The offset applies even to rows
                // whose item has no image.
                if ((mLeftColorBar == true))
                    Offset = 25;
                else if (mImageList != null)
                    Offset = ImageList.ImageSize.Width + 6;

                // Centres the text vertically: a 20-pixel row and a 13-pixel font give iY = 3.
                iY = (e.Bounds.Height - e.Font.Height) / 2;
                if ((Active))
                {
                    solidBText = new SolidBrush(this.ForeColor);
                    e.Graphics.DrawString(((ImprovedComboBoxItem)(base.Items[e.Index])).Text, e.Font, solidBText, e.Bounds.Left + Offset, e.Bounds.Top + iY);
                }
                else
                {
                    // The shared Brushes.Gray is used for inactive text, so it is not among the
                    // brushes disposed below.
                    e.Graphics.DrawString(((ImprovedComboBoxItem)(base.Items[e.Index])).Text, e.Font, System.Drawing.Brushes.Gray, e.Bounds.Left + Offset, e.Bounds.Top + iY);
                }
            }
            // The brushes created above are disposed only after the base call has run.
            base.OnDrawItem(e);

            if ((myBrush != null))
                myBrush.Dispose();
            if ((solidBMarkedBack != null))
                solidBMarkedBack.Dispose();
            if ((solidBNormal != null))
                solidBNormal.Dispose();
            if ((solidBText != null))
                solidBText.Dispose();
        }


        /// <summary>
        /// Type-ahead, fed by OnKeyPress in DropDownList style and by OnKeyUp in DropDown style.
        /// Only letters, digits, punctuation and separators search. Any other character stops the
        /// auto-close timer and, outside DropDown style, also forgets the typed prefix.
        /// </summary>
        public virtual void DoSearch(char c)
        {

            int Index = 0;
            string tmp = null;

            if ((char.IsLetterOrDigit(c) == true) | (char.IsPunctuation(c) == true) | (char.IsSeparator(c) == true))
            {
                // When a new MultiSearch search starts, a digit picks search column 0 and anything
                // else picks column 1. Sorted is switched off before being set to SortOnSearch, so
                // that true is a real change and the list is sorted again by the new column text.
                if ((mMultiSearch == true) & ((mText == "") | (mText == null)))
                {
                    if (char.IsDigit(c) == true)
                    {
                        SearchColumn = 0;
                        Sorted = false;
                        Sorted = mSortOnSearch;
                    }
                    else
                    {
                        SearchColumn = 1;
                        Sorted = false;
                        Sorted = mSortOnSearch;
                    }
                }

                // In DropDown style the text box already holds what was typed, so its text is the
                // key. On a match, the text is replaced by the item's string with the completed
                // part selected: "ca" matching "Cat" gives SelectionStart 2 and SelectionLength 1,
                // so the next keystroke overwrites the completion.
                if (DropDownStyle == ComboBoxStyle.DropDown)
                {
                    mText = this.Text;
                    tmp = mText;

                    if (mMultiSearch)
                    {
                        Index = SearchAndSelect(mText, new CompareToStringBegin());
                    }
                    else
                    {
                        Index = SearchAndSelect(mText, new CompareTextBegin());
                    }

                    if ((Index > -1))
                    {
                        SelectedItem = ((ImprovedComboBoxItem)(Items[Index]));
                        this.Text = SelectedItem.ToString();

                        SelectionStart = mText.Length;
                        SelectionLength = System.Math.Max(this.Text.Length - mText.Length, 0);
                    }
                    else
                    {
                        // With no match, the selection is cleared.
                        SelectedItem = null;
                    }

                    mText = tmp;
                }
                else
                {
                    // In DropDownList style, characters add up in mText, and a gap of more than
                    // 1000 ms since the last one starts a new prefix. Typing "b" then "r" quickly
                    // searches "br"; pausing before "r" searches just "r".
                    if (Math.Abs(System.Environment.TickCount - _lastTextTime) > 1000)
                    {
                        mText = "";
                    }
                    _lastTextTime = System.Environment.TickCount;

                    mText = mText + (c.ToString());
                    tmp = mText;
                    if (mMultiSearch)
                    {
                        Index = SearchAndSelect(mText, new CompareToStringBegin());
                    }
                    else
                    {
                        Index = SearchAndSelect(mText, new CompareTextBegin());
                    }

                    // On no match the last character is dropped, so mText stays the longest prefix
                    // that matched: "brx" without a match falls back to "br", and the selection is
                    // left as it was.
                    if ((Index <= -1))
                    {
                        tmp = tmp.Substring(0, mText.Length - 1);
                    }

                    // Turning the timer off and on again restarts its countdown, so the opened
                    // list closes three seconds after the last key.
                    if (mDropDownOnKeySelect)
                    {
                        mDropDownTimer.Enabled = false;
                        mDropDownTimer.Interval = 3000;
                        mDropDownTimer.Enabled = true;
                        mDropDownTimer.Start();
                        DroppedDown = true;
                    }
                    else
                    {
                        mDropDownTimer.Enabled = false;
                    }

                    mText = tmp;
                }
            }
            else
            {
                mDropDownTimer.Enabled = false;
                if (DropDownStyle != ComboBoxStyle.DropDown)
                {
                    mText = "";
                }
            }
        }


        /// <summary>
        /// Resets type-ahead: empties the prefix and its time, turns sorting off, sets the search
        /// column back to -1 so items show their Text again, then reselects the item saved
        /// beforehand and stops the timer.
        /// </summary>
        public virtual void ClearTextSearch()
        {

            ImprovedComboBoxItem savedItem = null;

            mText = "";
            _lastTextTime = 0;

            savedItem = SelectedItem;

            Sorted = false;
            SearchColumn = -1;
            SelectedItem = savedItem;

            mDropDownTimer.Enabled = false;

        }

        /// <summary>
        /// Does not call the base, so Click handlers on this control are not raised from here.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {

        }

        /// <summary>
        /// Runs when the auto-close timer fires or a navigation key forces it. It closes an open
        /// dropdown and returns focus to the box, forgets the typed prefix, stops the timer and
        /// restores the selection captured on entry.
        /// </summary>
        private void DropDownTimerTicked(object myObject, EventArgs myEventArgs)
        {

            ImprovedComboBoxItem saveditem = null;

            saveditem = SelectedItem;

            if (Visible == true & DroppedDown)
            {
                DroppedDown = false;
                Focus();
            }

            mText = "";
            mDropDownTimer.Enabled = false;

            SelectedItem = saveditem;

        }

        /// <summary>
        /// Only stops the auto-close timer; the base wheel handling is not called.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            mDropDownTimer.Enabled = false;
        }
        /// <summary>
        /// The selection is captured before the list is closed and the type-ahead state cleared,
        /// then set again, so validation sees the same item.
        /// </summary>
        protected override void OnValidating(CancelEventArgs e)
        {
            ImprovedComboBoxItem saveditem = null;

            saveditem = SelectedItem;

            DroppedDown = false;
            mText = "";
            mDropDownTimer.Enabled = false;
            SelectedItem = saveditem;

            base.OnValidating(e);
        }

        /// <summary>
        /// Losing focus restores the mandatory or regular colour; gaining focus sets the
        /// active-control colour.
        /// </summary>
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            SetBackgroundColor();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            this.BackColor = Cyritia.Main.Common.ClientUtil.Colors.GetColor(Cyritia.Main.Common.ClientUtil.Colors.ImprovedColors.ActiveControl);

            base.OnGotFocus(e);
        }

        private void SetBackgroundColor()
        {
            if (_formFlowData.Mandatory == true)
            {
                this.BackColor = Cyritia.Main.Common.ClientUtil.Colors.GetColor(Cyritia.Main.Common.ClientUtil.Colors.ImprovedColors.MandatoryControl);
            }
            else
            {
                this.BackColor = Cyritia.Main.Common.ClientUtil.Colors.GetColor(Cyritia.Main.Common.ClientUtil.Colors.ImprovedColors.RegularControl);
            }
        }


        #endregion


        #region "Fields"

        private ImprovedComboBox.SearchCollection mItems;
        /// <summary>
        /// Type-ahead prefix, shared by DoSearch, the timer tick and the key handlers, which reset
        /// it to end a search.
        /// </summary>
        protected string mText = "";
        /// <summary>
        /// Environment.TickCount of the last DropDownList keystroke, used for the 1000 ms reset.
        /// </summary>
        private int _lastTextTime;
        private bool mLeftColorBar;
        private bool mDropDownOnKeySelect = true;
        #endregion

        #region "Events"

        /// <summary>
        /// Invoke brings the tick onto the control's thread when needed. OnKeyDown also calls this
        /// directly with null arguments, which the handler does not use.
        /// </summary>
        private void mDropDownTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new EventHandler(DropDownTimerTicked), new object[] { this, new EventArgs() });
            }
            else
            {
                DropDownTimerTicked(this, new EventArgs());
            }
        }

        /// <summary>
        /// Empty, so Leave handlers are not raised from here.
        /// </summary>
        protected override void OnLeave(EventArgs e)
        {
        }

        #endregion

        #region "Search"

        /// <summary>
        /// Assigning Text moves the caret, so the selection start and length are saved before the
        /// case change and restored after it. With Normal casing the text is left alone.
        /// </summary>
        private void ApplyCasing()
        {
            int myLength = 0;
            int myStart = 0;

            if (mCharacterCasing == System.Windows.Forms.CharacterCasing.Normal)
                return;

            myLength = SelectionLength;
            myStart = SelectionStart;

            switch (mCharacterCasing)
            {
                case System.Windows.Forms.CharacterCasing.Upper:
                    this.Text = this.Text.ToUpper();
                    break;
                case System.Windows.Forms.CharacterCasing.Lower:
                    this.Text = this.Text.ToLower();
                    break;
            }

            SelectionStart = myStart;
            SelectionLength = myLength;

        }

        #endregion

        /// <summary>
        /// With form flow enabled, Tab and Shift+Tab count as input keys, so they reach OnKeyDown
        /// and the form flow handler instead of being used for focus navigation.
        /// </summary>
        protected override bool IsInputKey(Keys keyData)
        {
            if (_formFlowData.FormFlowEnabled == true)
            {
                return base.IsInputKey(keyData) | keyData == Keys.Tab | keyData == (Keys.Tab | Keys.Shift);
            }
            else
            {
                return base.IsInputKey(keyData);
            }
        }

        /// <summary>
        /// Left empty, so the base class does not refresh the native list itself; that list changes
        /// only through SearchCollection.
        /// </summary>
        protected override void RefreshItem(int index)
        {
        }

        /// <summary>
        /// Empty, so item lists that the base class would set, such as from a DataSource, are not
        /// applied.
        /// </summary>
        protected override void SetItemsCore(IList items)
        {
        }

        /// <summary>
        /// Ignores the destination and just focuses the box.
        /// </summary>
        public new void SetFocus(Destinations dest)
        {
            this.Focus();
        }

        /// <summary>
        /// Runs ComboBox's own key handling directly, skipping this class's override; the key-up
        /// and key-press versions below do the same.
        /// </summary>
        public new void BaseKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
        }

        public new void BaseKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
        }

        public new void BaseKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Up and Down also forget the typed prefix. These keys, along with Enter, PageUp,
            // PageDown, Left and Right, stop the timer and run the tick handler at once, which
            // closes an auto-opened list and restores the selection. Every key is then passed to
            // the form flow.
            switch (e.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                    this.mText = "";
                    mDropDownTimer.Stop();
                    mDropDownTimer_Elapsed(null, null);
                    break;
                case Keys.Enter:
                case Keys.PageUp:
                case Keys.PageDown:
                case Keys.Left:
                case Keys.Right:
                    mDropDownTimer.Stop();
                    mDropDownTimer_Elapsed(null, null);
                    break;
                case Keys.End:
                    break;
                case Keys.Home:
                    break;
            }

            _formFlowData.HandleOnKeyDown(this, e);

        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // In DropDownList style, every character goes to DoSearch and is marked handled, so
            // the native control does not run its own first-letter selection. Control characters
            // also stop the timer.
            if (DropDownStyle == ComboBoxStyle.DropDownList)
            {
                DoSearch(e.KeyChar);
                if (char.IsControl(e.KeyChar))
                {
                    mDropDownTimer.Enabled = false;
                }
                e.Handled = true;
            }

            _formFlowData.HandlOnKeyPress(this, e);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {

            // By key-up the text has already changed, so DoSearch reads it. Searching is skipped
            // while text is selected, such as the completed tail that DoSearch leaves, and for
            // Delete, so removing a completion does not bring it straight back. The key code
            // becomes a char only so DoSearch can classify the key.
            if (DropDownStyle == ComboBoxStyle.DropDown)
            {
                if (SelectedText.Length == 0)
                {
                    if (e.KeyCode != Keys.Delete)
                    {
                        ApplyCasing();
                        DoSearch(Convert.ToChar(e.KeyCode));

                        if (char.IsControl(Convert.ToChar(e.KeyCode)))
                        {
                            mDropDownTimer.Enabled = false;
                        }
                    }
                }
            }

            _formFlowData.HandleOnKeyUp(this, e);
        }

        protected override void OnSelectedValueChanged(EventArgs e)
        {
            base.OnSelectedValueChanged(e);

            OnValueChanged(e);
        }
    }

}
