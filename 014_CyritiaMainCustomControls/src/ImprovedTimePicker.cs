/*
 * Provides a 24-hour time entry made of two two-character boxes, hour then minute, that moves
 * focus between them as the user types or presses Return and the arrow keys. Edits set DataChanged
 * and raise DataIsChanged, and a filled or confirmed minute box raises DataComplete. Value reads
 * the boxes as a time on 1 January 1900, or null, and writes them with loading suppressed so
 * nothing fires. ValidateData reports missing or malformed input to a FormValidator, while the
 * FormFlow members store the mandatory and flow flags and hand both boxes to an inner form flow
 * whose exit is passed on.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using Cyritia.Main.Utility;
using Cyritia.Main.CustomControls.FormFlow;
using Cyritia.Main.Common;

namespace Cyritia.Main.CustomControls
{
    public class ImprovedTimePicker : System.Windows.Forms.UserControl, IFormFlowComponent
    {

        #region delegates
        /// <summary>
        /// Both events carry no arguments, so handlers must read Value or the flags themselves.
        /// </summary>
        public delegate void DataCompleteEventHandler();
        public delegate void DataIsChangedEventHandler();

        #endregion

        #region designer
        private System.ComponentModel.IContainer components;
        internal TimeTextBox txtMinute;
        internal TimeTextBox txtHour;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Event handlers are attached only after ResumeLayout, so the Text assignments here fire
        /// no TextChanged handling.
        /// </summary>
        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txtMinute = new TimeTextBox();
            this.txtHour = new TimeTextBox();
            this.SuspendLayout();

            this.txtMinute.FormFlowEnabled = false;
            this.txtMinute.Location = new System.Drawing.Point(22, 0);
            this.txtMinute.Mandatory = false;
            this.txtMinute.MaxLength = 2;
            this.txtMinute.Name = "txtMinute";
            this.txtMinute.Size = new System.Drawing.Size(20, 20);
            this.txtMinute.TabIndex = 1;
            this.txtMinute.Text = "";

            this.txtHour.FormFlowEnabled = false;
            this.txtHour.Location = new System.Drawing.Point(0, 0);
            this.txtHour.Mandatory = false;
            this.txtHour.MaxLength = 2;
            this.txtHour.Name = "txtHour";
            this.txtHour.Size = new System.Drawing.Size(20, 20);
            this.txtHour.TabIndex = 0;
            this.txtHour.Text = "";

            this.Controls.Add(this.txtHour);
            this.Controls.Add(this.txtMinute);
            this.Name = "ImprovedTimePicker";
            this.Size = new System.Drawing.Size(42, 20);
            this.ResumeLayout(false);

            this.txtHour.KeyDown += txtHour_KeyDown;
            this.txtMinute.KeyDown += txtMinute_KeyDown;
            this.txtHour.TextChanged += txtHour_TextChanged;
            this.txtMinute.TextChanged += txtMinute_TextChanged;
            this.txtMinute.Enter += txtMinute_Enter;
            this.txtHour.Enter += txtHour_Enter;
            this.EnabledChanged += QuickTime_EnabledChanged;
        }
        #endregion

        #region properties...
        public bool DataChanged
        {
            get { return _dataChanged; }
            // Setting true raises DataIsChanged every time, even if the flag was already true.
            // Setting false clears it silently.
            set
            {
                if (value)
                {
                    _dataChanged = value;
                    if (DataIsChanged != null)
                    {
                        DataIsChanged();
                    }
                }
                _dataChanged = value;

            }
        }

        public DateTime? Value
        {
            get { return GetValue(); }
            set { SetValue(value); }
        }

        /// <summary>
        /// Both boxes must hold numbers with the hour in 0–23 and the minute in 0–59. An empty
        /// control is therefore not valid.
        /// </summary>
        public bool IsValid
        {
            get
            {
                if (Util.IsNumeric(txtHour.Text) & Util.IsNumeric(txtMinute.Text))
                {
                    int h;
                    int m;
                    h = Convert.ToInt32(txtHour.Text);
                    m = Convert.ToInt32(txtMinute.Text);
                    if (h >= 0 & h < 24 & m >= 0 & m < 60)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        public bool IsEmpty
        {
            get { return (this.txtHour.Text.Trim() == "" & txtMinute.Text.Trim() == ""); }
        }

        public override ContextMenu ContextMenu
        {
            get { return base.ContextMenu; }
            set
            {
                base.ContextMenu = value;
                txtHour.ContextMenu = value;
                txtMinute.ContextMenu = value;
            }
        }
        #endregion

        public bool ValidateData()
        {
            return ValidateData((FormValidator)null);
        }

        /// <summary>
        /// With no validator given, the control reuses its own and clears earlier errors first. A
        /// passed validator is kept and added to without clearing, so one validator can gather
        /// errors from several controls.
        /// </summary>
        public bool ValidateData(FormValidator FormValidator)
        {
            if (FormValidator == null)
            {
                if (_formValidator == null)
                {
                    _formValidator = new FormValidator();
                }
                _formValidator.ClearErrors();
            }
            else
            {
                _formValidator = FormValidator;
            }

            // The control counts as empty only when both boxes are blank after trimming. One
            // filled box falls through to the format checks.
            if ((this.Mandatory & (this.txtHour.Text.Trim() == "" & txtMinute.Text.Trim() == "")))
            {
                _formValidator.AddError(this, Common.TerminologyProvider.GetTerminology("QTI_VAL_TimeMissing"));
                return false;
            }

            if ((!Mandatory & (this.txtHour.Text.Trim() == "" & txtMinute.Text.Trim() == "")))
            {
                return true;
            }

            if (!(Util.IsNumeric(txtHour.Text) & Util.IsNumeric(txtMinute.Text)))
            {
                _formValidator.AddError(this, Common.TerminologyProvider.GetTerminology("QTI_VAL_TimeFormat"));
                return false;
            }
            if (Convert.ToInt32(txtHour.Text) > 23 || Convert.ToInt32(txtMinute.Text) > 59 || Convert.ToInt32(txtHour.Text) < 0 || Convert.ToInt32(txtMinute.Text) < 0)
            {
                _formValidator.AddError(this, Common.TerminologyProvider.GetTerminology("QTI_VAL_TimeFormat"));
                return false;
            }

            return true;

        }

        /// <summary>
        /// Parses both boxes and returns null if either fails or is out of range. For example, "7"
        /// and "5" give 07:05 on 1 January 1900, while "24" and "00" give null.
        /// </summary>
        private DateTime? GetValue()
        {
            
            int hh;
            int mm;

            if (!int.TryParse(txtHour.Text, out hh)|!int.TryParse(txtMinute.Text, out mm))
            {
                return null;
            }

            if (hh < 0 | hh > 23 | mm < 0 | mm > 59)
            {
                return null;
            }

            return new DateTime(1900, 1, 1, hh, mm, 0);
        }
        /// <summary>
        /// _loading makes both TextChanged handlers return at once, so writing the boxes neither
        /// sets DataChanged nor moves focus or raises DataComplete.
        /// </summary>
        private void SetValue(DateTime? d)
        {
            _loading = true;
            // Null and the default DateTime both clear the boxes. Only a real value resets
            // DataChanged to false, and clearing leaves the flag as it was.
            if (!(d == null) && !(d.Value == new DateTime() || d.Value.Equals(Convert.ToDateTime(null))))
            {
                // Two-digit formatting fills each box to its two-character limit, e.g. 9:05
                // becomes "09" and "05".
                txtHour.Text = d.Value.Hour.ToString("00");
                txtMinute.Text = d.Value.Minute.ToString("00");
                _dataChanged = false;
            }
            else
            {
                txtHour.Text = "";
                txtMinute.Text = "";
            }

            _loading = false;
        }

        private void txtHour_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            switch(e.KeyCode)

            {
                case System.Windows.Forms.Keys.Return :
                    e.Handled = true;
			        txtMinute.Focus();
                break;

                case System.Windows.Forms.Keys.Right :
                    // Focus moves right only when the caret is at or past the end of the hour
                    // text. Otherwise the key moves the caret as usual.
                    if (txtHour.SelectionStart >= txtHour.Text.Length)
                    {
                        e.Handled = true;
                        this.txtMinute.Focus();
                    }
                break;
			}
        }

        private void txtMinute_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            switch(e.KeyCode)
            { 
                // In the minute box, Return and Right at the end of the text both signal that
                // entry is finished rather than moving focus.
                case System.Windows.Forms.Keys.Return :
                    e.Handled = true;
                    if (DataComplete != null)
                    {
                        DataComplete();
                    }
                break;
			
                case System.Windows.Forms.Keys.Left :
                    // Left at the very start of the minute box returns to the hour box.
                    if (txtMinute.SelectionStart == 0)
                    {
                        e.Handled = true;
				        txtHour.Focus();
			        }
                break;
			
                case System.Windows.Forms.Keys.Right :
			        if (txtMinute.SelectionStart >= txtMinute.Text.Length)
			        {
                        e.Handled = true;
                        if (DataComplete != null)
                        {
                            DataComplete();
                        }
                    }
                break;
                }
        }

        private void txtHour_TextChanged(object sender, System.EventArgs e)
        {
            if (_loading == true) {return;}
            DataChanged = true;
            // A second hour digit jumps straight to the minute box, so "0930" can be typed without
            // pressing Tab.
            if (txtHour.Text.Length == 2)
            {
                this.txtMinute.Focus();
            }
        }


        private void txtMinute_TextChanged(System.Object sender, System.EventArgs e)
        {
	        if (_loading == true) {return;}	
	        DataChanged = true;
            // Two minute characters complete the time and raise DataComplete. A single digit does
            // not, and needs Return or Right at the end.
            if (txtMinute.Text.Length == 2)
            {
		        if (DataComplete != null)
                {
                    DataComplete();
                }
            }
        }

        /// <summary>
        /// Selecting all on entry makes the next typed digits replace the old value.
        /// </summary>
        private void txtMinute_Enter(System.Object sender, System.EventArgs e)
        {
            txtMinute.SelectAll();
        }

        private void txtHour_Enter(System.Object sender, System.EventArgs e)
        {
            txtHour.SelectAll();
        }

        /// <summary>
        /// Yellow marks a mandatory field, the window color an optional one, and the control color
        /// a disabled one.
        /// </summary>
        private void QuickTime_EnabledChanged(System.Object sender, System.EventArgs e)
        {
            txtHour.Enabled = Enabled;
            txtMinute.Enabled = Enabled;
            if (Enabled)
            {
		        if (Mandatory)
		        {
                    txtHour.BackColor = Color.Yellow;
                    txtMinute.BackColor = Color.Yellow;
		        }
		        else
		        {
                    txtHour.BackColor = SystemColors.Window;
                    txtMinute.BackColor = SystemColors.Window;
		        }
	        }
	        else
	        {
                txtHour.BackColor = SystemColors.Control;
                txtMinute.BackColor = SystemColors.Control;
	        }	
        }

        /// <summary>
        /// Disposes the validator and the inner flow and detaches the flow data from its parent.
        /// The _formFlow field is left null afterwards.
        /// </summary>
        private void DisposeItems()
        {
            if (_formValidator != null)
            {
                _formValidator.Dispose();
            }
            _formValidator = null;

            if (_formFlow != null)
            {
                _formFlow.Dispose(); ;
            }

            _formFlow = null;
            _formFlowData.FormFlowParent = null;
        }

        #region class members
        private bool _dataChanged;
        private bool _loading;
        private FormValidator _formValidator;
        private readonly FormFlowControlData _formFlowData = new FormFlowControlData();
        private FormFlow.FormFlow _formFlow = new FormFlow.FormFlow();
        #endregion

        #region constructors
        /// <summary>
        /// InitializeComponent must run first because it creates the two boxes that the next lines
        /// use.
        /// </summary>
        public ImprovedTimePicker()
        {
            InitializeComponent();
            _formFlow.ExitFormFlow += mFormFlow_ExitFormFlow;
            // Gives each box a reference back to this picker.
            txtMinute.mtp = this;
            txtHour.mtp = this;
        }
        #endregion

        #region events
        public event DataCompleteEventHandler DataComplete;

        public event DataIsChangedEventHandler DataIsChanged;
        #endregion

        #region Form Flow...

        public FormFlowControlData FormFlowData
        {
            get { return _formFlowData; }

        }


        /// <summary>
        /// Both boxes are always detached first. When enabled, they are re-added hour first, which
        /// sets their order in the inner flow.
        /// </summary>
        private void InitFormFlow(bool Value)
        {
            _formFlow.ClearFormFlowComponents();
            txtHour.FormFlowEnabled = false;
            txtMinute.FormFlowEnabled = false;
            if (Value)
            {
                txtHour.FormFlowEnabled = true;
                txtMinute.FormFlowEnabled = true;
                _formFlow.AddFormFlowComponent(txtHour);
                _formFlow.AddFormFlowComponent(txtMinute);
            }
        }

        public bool Mandatory
        {
            get
            {
                return _formFlowData.Mandatory;
            }
            // The flag lives in the shared flow data and is copied to both boxes, then the boxes
            // are recolored.
            set
            {
                _formFlowData.Mandatory = value;
                txtMinute.Mandatory = Mandatory;
                txtHour.Mandatory = Mandatory;
                SetMandatory();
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
                // Rebuilding happens only on an actual change, so assigning the same value twice
                // does not clear the inner flow.
                if (_formFlowData.FormFlowEnabled != value)
                {
                    _formFlowData.FormFlowEnabled = value;
                    InitFormFlow(value);
                }
            }
        }

        public bool HasMajorStopChildren
        {
            get { return false; }
        }

        public bool IsValidStop
        {
            get { return true; }
        }

        /// <summary>
        /// The destination is ignored, and focus always goes to the control itself.
        /// </summary>
        public void SetFocus(Common.FormFlow.Destinations dest)
        {
            Focus();
        }

        /// <summary>
        /// Colors are applied whatever Enabled is. The next EnabledChanged applies its own scheme.
        /// </summary>
        private void SetMandatory()
        {
            if (Mandatory)
            {
                txtHour.BackColor = Color.Yellow;
                txtMinute.BackColor = Color.Yellow;
            }
            else

            {
                txtHour.BackColor = Color.White;
                txtMinute.BackColor = Color.White;
            }
        }

        /// <summary>
        /// Forwards the inner flow's exit, with its destination, to whatever is listening on this
        /// control's flow data.
        /// </summary>
        void mFormFlow_ExitFormFlow(Common.FormFlow.Destinations nextStep)
        {
            _formFlowData.OnExitFormFlow(this,nextStep);
        }
        #endregion
        internal class TimeTextBox : ImprovedTextBox
        {
            internal ImprovedTimePicker mtp;
            /// <summary>
            /// Treating Tab and Shift+Tab as input keys delivers them to the box instead of letting
            /// the form move focus on its own.
            /// </summary>
            protected override bool IsInputKey(Keys keyData)
            {
                return base.IsInputKey(keyData) | keyData == Keys.Tab | keyData == (Keys.Tab | Keys.Shift);
            }
        }
    }

}
