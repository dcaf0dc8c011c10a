/*
 * Lays out child controls in a fixed-column grid, filling rows left to right, and tracks which
 * controls and rows users have edited. Column widths must be added with AddColumn before any
 * AddControl call. Each added control takes its column's width. The next location moves right by
 * that width plus padding, and at the end of a row it wraps down below the tallest control. The
 * typed AddControl overloads hook each control's change events to one handler, which records the
 * changed control and its row and then raises DataChanged. Clear resets layout and tracking, and
 * form-flow calls are forwarded to a private FormFlow instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Cyritia.Main.CustomControls.FormFlow;
using Cyritia.Main.Common.FormFlow;

namespace Cyritia.Main.CustomControls
{
	/// <summary>
	/// Summary description for ComponentGrid.
	/// </summary>
	public class ComponentGrid : UserControl, IFormFlowComponent
	{
        #region delegates

        /// <summary>
        /// Lets a control that is not one of the typed overloads' types report edits; AddControl
        /// for it subscribes to DataChanged.
        /// </summary>
        public interface IDataChangedComponent
        {
            event ComponentGrid.DataChangedEventHandler DataChanged;
        }
        public delegate void DataChangedEventHandler(object sender, EventArgs e);

        #endregion  
        public int HeightPadding
        {
            get
            {
                return mHeightPadding;
            }
            set
            {
                mHeightPadding = value;
            }
        }

        public int WidthPadding
        {
            get
            {
                return mWidthPadding;
            }
            set
            {
                mWidthPadding = value;
            }
        }

        /// <summary>
        /// The column count is the number of widths added by AddColumn, so it is zero until the
        /// first call.
        /// </summary>
        public int Columns
        {
            get
            {
                return mWidths.Count;
            }

        }

        /// <summary>
        /// Exposes the live child collection, so controls added here bypass the grid's layout and
        /// change tracking.
        /// </summary>
        public new Control.ControlCollection Items
        {
            get
            {
                return this.Controls;
            }
        }

        /// <summary>
        /// Holds the controls that raised a change since the last Clear or ClearChanged, each held
        /// once, in first-change order.
        /// </summary>
        public ArrayList ChangedCollection
        {
            get
            {
                return mChangedCollection;
            }
        }

        /// <summary>
        /// Holds the row lists (the same instances held in Rows) that contain at least one changed
        /// control.
        /// </summary>
        public ArrayList ChangedRows
        {
            get
            {
                return mChangedRows;
            }
        }

        /// <summary>
        /// Each entry is an ArrayList of the controls in one visual row, in column order.
        /// </summary>
        public ArrayList Rows
        {
            get
            {
                return mRows;
            }
        }

        /// <summary>
        /// Appends a column; widths apply by position, so the first call sets column 0.
        /// </summary>
        public void AddColumn(int width)
        {
            mWidths.Add(width);
        }

        public void DisposeControls()
        {
            if (Items == null) {
                return;
            }

            // Copies to an array first, because disposing a WinForms child removes it from its
            // parent's collection, which would change the collection during enumeration.
            Control[] controls = new Control[Items.Count];
            Items.CopyTo(controls, 0);
            foreach (Control control in controls) {
                if (control != null) {
                    control.Dispose();
                }
            }
        }

        /// <summary>
        /// Counts the controls added since the last Clear; taken modulo the column count, it gives
        /// the current column.
        /// </summary>
        private int _controlCount;
        private readonly ArrayList mChangedCollection = new ArrayList();
        /// <summary>
        /// Maps a Tag to the first control added with that Tag; later controls with the same Tag
        /// are not stored.
        /// </summary>
        private readonly Hashtable mTagHashTable = new Hashtable();
        private ArrayList mWidths = new ArrayList();
        /// <summary>
        /// Marks where the next added control goes; it moves right by width plus WidthPadding and
        /// wraps to X 0 at the end of a row.
        /// </summary>
        private Point mNextLocation = new Point(0, 0);
        private int mHeightPadding = 2;
        private int mWidthPadding = 2;
        /// <summary>
        /// Tracks the height of the tallest control in the row being filled, used to step down when
        /// the row ends.
        /// </summary>
        private int mRowHeight;
        private readonly ArrayList mRows = new ArrayList();
        private readonly ArrayList mChangedRows = new ArrayList();
        /// <summary>
        /// Maps each added control to its row list, so change events can find the row to mark.
        /// </summary>
        private readonly Hashtable mControlToRows = new Hashtable();
        private readonly FormFlowControlData _formFlowData = new FormFlowControlData();
        /// <summary>
        /// This runs through and positions the control based on how many have
        ///  been added previously
        /// </summary>
        public void AddControl(Control c)
        {
            ArrayList currentRow = null;
            // Column 0 starts a new row list, and other columns append to the last row. With no
            // columns added, this modulo divides by zero and throws.
            if ((_controlCount %  mWidths.Count) == 0) {

                currentRow = new ArrayList();
                mRows.Add(currentRow);
            } else {

                currentRow = (ArrayList) mRows[mRows.Count - 1];
            }

            if (c.Tag != null) {
                if (!mTagHashTable.Contains(c.Tag)) {
                    mTagHashTable.Add(c.Tag, c);
                }
            }

            // Example: widths 100 and 50 with padding 2 put the first control at (0,0) with width
            // 100 and the second at (102,0) with width 50.
            c.Width = Convert.ToInt32(mWidths[_controlCount %  mWidths.Count]);
            if (c.Height > mRowHeight) {
                mRowHeight = c.Height;
            }

            c.Location = mNextLocation;
            // After the last column, the next row starts below the tallest control in this row
            // plus HeightPadding; for example, a 20-high row with padding 2 moves Y down by 22.
            if ((_controlCount %  mWidths.Count) == mWidths.Count - 1) {
                mNextLocation.Offset(0, mRowHeight + mHeightPadding);
                mRowHeight = 0;
                mNextLocation.X = 0;
            } else {
                mNextLocation.Offset(c.Width + mWidthPadding, 0);
            }

            Controls.Add(c);
            currentRow.Add(c);
            // Hashtable.Add throws on a control that was already added, after it has been placed
            // and put in the row.
            mControlToRows.Add(c, currentRow);
            _controlCount++;
            AddControlToFormFlow(c);
        }

        private void AddControlToFormFlow(Control c)
        {
            // Registration happens only if form flow is enabled on the grid when the control is
            // added; enabling it later does not register earlier controls.
            if (!_formFlowData.FormFlowEnabled) {
                return;
            }

            if (!(c is IFormFlowComponent)) {
                return;
            }

            ((IFormFlowComponent)c).FormFlowData.FormFlowEnabled = true;
            _formFlow.AddFormFlowComponent(c);
        }

        /// <summary>
        /// The typed overloads differ only in which events count as an edit; all of them route to
        /// ControlTextChanged and then to the general AddControl.
        /// </summary>
        public void AddControl(ComponentGrid.IDataChangedComponent tip)
        {
            tip.DataChanged += ControlTextChanged;
            AddControl((Control)tip);
        }

        public void AddControl(Panel pan)
        {
            pan.TextChanged += ControlTextChanged;
            AddControl((Control)pan);
        }

        public void AddControl(ImprovedComboBox cbo)
        {
            cbo.SelectedIndexChanged += ControlTextChanged;
            cbo.TextChanged += ControlTextChanged;
            AddControl((Control)cbo);
        }

        public void AddControl(ComboBox cbo)
        {
            cbo.SelectedIndexChanged += new System.EventHandler(ControlTextChanged);
            cbo.TextChanged += new System.EventHandler(ControlTextChanged);
            AddControl((Control)cbo);
        }

        public void AddControl(TextBox txt)
        {
            txt.TextChanged += new System.EventHandler(this.ControlTextChanged);
            AddControl((Control)txt);
        }

        public void AddControl(Button cmd)
        {
            // A button click is recorded as a change, just like a text edit.
            cmd.Click += new System.EventHandler(ControlTextChanged);
            AddControl((Control)cmd);
        }

        /// <summary>
        /// Labels get no change event, so they are laid out but never marked changed.
        /// </summary>
        public void AddControl(Label newLabel)
        {
            AddControl((Control)newLabel);
        }

        public void AddControl(CheckBox chk)
        {
            // Here the handler is attached after layout, so an exception during layout leaves the
            // check box unsubscribed.
            AddControl((Control)chk);
            chk.CheckedChanged += ControlTextChanged;
        }

        /// <summary>
        /// Records the sender once in ChangedCollection and its row once in ChangedRows, then
        /// re-raises the edit as DataChanged with the original sender. Senders not placed through
        /// AddControl still enter ChangedCollection but mark no row.
        /// </summary>
        private void ControlTextChanged(object sender, EventArgs e)
        {
            ArrayList control = null;
            if (!mChangedCollection.Contains(sender)) {
                mChangedCollection.Add(sender);
            }

            if (mControlToRows.Contains(sender)) {
                control = (ArrayList) mControlToRows[sender];
                if (!mChangedRows.Contains(control)) {
                    mChangedRows.Add(control);
                }
            }

            if (DataChanged != null) {
                DataChanged(sender, e);
            }
        }

        public event DataChangedEventHandler DataChanged;
        protected override void OnLeave (System.EventArgs e)
        {
            // Leaving the grid tells the form-flow helper to clear its active control for this
            // grid before the base Leave handling runs.
            _formFlow.ClearActiveControl(this);
            base.OnLeave(e);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        public void Clear()
        {
            Clear(false);
        }
        /// <summary>
        /// Focus is taken and the form's active control is cleared before the children are
        /// disposed, so no disposed child keeps focus. Column widths survive unless ClearColumns is
        /// true.
        /// </summary>
        public void Clear(bool  ClearColumns)
        {
            Focus();
            _formFlow.ClearActiveControl(ParentForm);
            DisposeControls();
            Items.Clear();
            _controlCount = 0;
            mChangedCollection.Clear();
            mNextLocation = new Point(0, 0);
            mChangedRows.Clear();
            mTagHashTable.Clear();
            mRows.Clear();
            mControlToRows.Clear();
            if (ClearColumns) {
                mWidths = new ArrayList();
            }
            // Drops every registration in the private form-flow helper, matching the emptied grid.
            _formFlow.ClearFormFlowComponents();
        }

        /// <summary>
        /// Resets only change tracking; controls and layout stay.
        /// </summary>
        public void ClearChanged()
        {
            mChangedCollection.Clear();
            mChangedRows.Clear();
        }

        /// <summary>
        /// Returns the live row list, so changing it also changes Rows; returns null for a control
        /// not added through AddControl.
        /// </summary>
        public ArrayList GetRowForControl(Control c)
        {
            if (mControlToRows.Contains(c)) {
                return (ArrayList) mControlToRows[c];
            } else {
                return null;
            }
        }

        /// <summary>
        /// This returns the first control on the control that
        ///  has a Tag equal to the value you pass in
        /// </summary>
        public Control GetControlByTag(object Tag)
        {
            Control ctrl = null;

            // The Hashtable indexer returns null for a missing key, which sends the lookup to the
            // scan below.
            ctrl = (Control)mTagHashTable[Tag];

            if (ctrl == null) {
                // The fallback compares Tag by reference and keeps the last matching control.
                foreach (Control c in Items) {
                    if (c.Tag == Tag) {
                        ctrl = c;
                    }
                }
            }

            return ctrl;
        }

        public ComponentGrid()
        {
            //This call is required by the Win Form Designer.
            InitializeComponent();

            // Hooks the form-flow exit only at run time; the handler passes the destination on
            // through the grid's FormFlowControlData.
            if (!DesignMode)
            {
                _formFlow.ExitFormFlow += _formFlow_ExitFormFlow;    
            }
            
        }

        #region IFormFlow

        private readonly FormFlow.FormFlow _formFlow = new FormFlow.FormFlow();

        private IContainer components;

        public FormFlowControlData FormFlowData
        {
            get
            {
                return _formFlowData;
            }
        }

        public bool Mandatory
        {
            get
            {
                return _formFlowData.Mandatory;
            }
            set
            {
                _formFlowData.Mandatory = value;
            }
        }

        public bool FormFlowEnabled
        {
            get
            {
                return _formFlowData.FormFlowEnabled;
            }
            set
            {
                _formFlowData.FormFlowEnabled = value;
            }
        }

        /// <summary>
        /// Both flags are constant true, so form flow always treats the grid as a valid stop with
        /// major-stop children.
        /// </summary>
        public bool HasMajorStopChildren
        {
            get
            {
                return true;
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
        /// Moves focus through the helper, relative to the form that hosts the grid.
        /// </summary>
        public void SetFocus(Destinations dest)
        {
            _formFlow.SetFocus(this.FindForm(), dest, false);
        }

        #endregion

        #region Event Handlers

        void _formFlow_ExitFormFlow(Destinations nextStep)
        {
            _formFlowData.OnExitFormFlow(this, nextStep);
        }

        #endregion

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
		[System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();

            SuspendLayout();
            // 
            // ComponentGrid
            // 
            this.DoubleBuffered = true;
            this.Name = "ComponentGrid";
            this.Size = new System.Drawing.Size(520, 136);
            this.ResumeLayout(false);
        }
    }
}
