/*
 * Holds the data for one combo box entry: display text, id, active flag, image index, tag,
 * background colour and optional search-column strings. ToString follows the owning box's
 * SearchColumn, and changing Active asks the owner's item collection to show or hide the entry.
 * Both depend on Owner, which SearchCollection.Add sets.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using Cyritia.Main.Utility;


namespace Cyritia.Main.CustomControls
{
    public class ImprovedComboBoxItem : IDisposable, IComparable
    {

        public class ImprovedComboBoxItemComparer : IComparer
        {
            /// <summary>
            /// Orders items by ToString with String.Compare, so the order follows the owner's
            /// current search column when one is set.
            /// </summary>
            public int Compare(object x, object y)
            {
                return String.Compare(x.ToString(), y.ToString());
            }
        }



        private string mText = "";
        private ImprovedComboBox mOwner;
        private bool mActive = true;
        private int mImageIndex = -1;
        private object mTag;
        /// <summary>
        /// Transparent means the row uses the box's normal background in OnDrawItem.
        /// </summary>
        private Color _backColor = Color.Transparent;
        public Color BackColor
        {
            get { return _backColor; }
            set { _backColor = value; }
        }


        private int mItemId;
        /// <summary>
        /// Search-column strings, indexed by the owner's SearchColumn.
        /// </summary>
        private readonly ArrayList mColumns = new ArrayList();

        /// <summary>
        /// Falls back to Text when there is no owner, when SearchColumn is -1, or when the item has
        /// too few columns. With columns "042" and "Berlin", SearchColumn 1 gives "Berlin" and
        /// SearchColumn 2 gives Text.
        /// </summary>
        public override string ToString()
        {
            if (Owner == null)
                return mText;

            if ((Owner.SearchColumn == -1 || Owner.SearchColumn >= mColumns.Count))
                return mText;

            return Convert.ToString(mColumns[Owner.SearchColumn]);
        }

        public void AddSearchItems(string str)
        {
            mColumns.Add(str);
        }

        public string GetSearchItems(int index)
        {
            // An index past the last column gives an empty string.
            if (mColumns.Count <= index)
                return "";
            else
                return mColumns[index].ToString();
        }

        public ImprovedComboBoxItem(string Text, bool Active)
        {
            mText = Text;
            // Owner is still null here, so setting Active only stores the flag.
            this.Active = Active;
        }

        public virtual string Text
        {
            get
            {
                return mText;
            }
            set
            {
                mText = value;
            }
        }

        public ImprovedComboBox Owner
        {
            get
            {
                return mOwner;
            }
            set
            {
                mOwner = value;
            }
        }
        public int ItemId
        {
            get
            {
                return mItemId;
            }
            set
            {
                mItemId = value;
            }
        }

        public bool Active
        {
            get
            {
                return mActive;
            }
            // A new value shows or hides the item in its owner's collection; an unchanged value
            // does nothing. Errors from the owner are logged, not thrown.
            set
            {
                ImprovedComboBox box;
                if (this.mActive == value)
                    return;

                this.mActive = value;
                if (this.mOwner != null)
                {
                    try
                    {
                        box = this.mOwner;
                        if (this.mActive)
                        {
                            box.Items.Show(this);
                        }
                        else
                        {
                            box.Items.Hide(this);
                        }
                    }
                    catch (Exception ex)
                    {
                        Util.LogError(ex);
                    }
                }
            }
        }


        public int ImageIndex
        {
            get
            {
                return mImageIndex;
            }
            set
            {
                mImageIndex = value;
            }
        }

        public object Tag
        {
            get
            {
                return mTag;
            }
            set
            {
                mTag = value;
            }
        }

        /// <summary>
        /// Owner is cleared so the copy belongs to no box, and the columns are appended to any the
        /// target already has.
        /// </summary>
        protected virtual ImprovedComboBoxItem CopyInto(ImprovedComboBoxItem item)
        {
            item.Text = mText;
            item.Active = mActive;
            item.Owner = null;
            item.ImageIndex = mImageIndex;
            item._backColor = this._backColor;
            item.Tag = mTag;
            item.ItemId = mItemId;

            foreach (string str in mColumns)
            {
                item.AddSearchItems(str);
            }

            return item;
        }

        public virtual ImprovedComboBoxItem Clone()
        {
            return this.CopyInto(new ImprovedComboBoxItem("", true));
        }
        #region IComparable Members

        /// <summary>
        /// Reports every pair of items as equal.
        /// </summary>
        public int CompareTo(object obj)
        {
            return 0;

        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Drops the owner and tag and empties the columns; the item stays in any collection that
        /// holds it.
        /// </summary>
        public void Dispose()
        {
            mOwner = null;
            mTag = null;
            mColumns.Clear();
        }

        #endregion
    }
}
