/*
 * Lets a user type a duration as hours and minutes in two text boxes and exposes it as one whole
 * number of minutes. Reading Value parses both boxes. Writing Value splits a total back into the
 * boxes while the mLoading flag keeps the text-change handlers from marking the data as changed.
 * Key and text handlers move focus between the boxes and raise DataComplete, and they set
 * DataChanged, which raises DataIsChanged and ValueIsChanged. ValidateData reports problems
 * through a FormValidator and an optional ValidationObject. Mandatory and form-flow settings live
 * in a FormFlowControlData, and when form flow is on both boxes are registered with a FormFlow.
 */
using Cyritia.Main.Common;
using Cyritia.Main.CustomControls;
using Cyritia.Main.CustomControls.FormFlow;
using Cyritia.Main.Utility;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Cyritia.Main.CustomControls
{
    public class ImprovedMinutesPicker : UserControl, IFormFlowComponent
    {
        private IContainer components;

        /// <summary>
        /// Holds at most two characters and sits to the right of the hour box.
        /// </summary>
        internal TimeTextBox txtMinute;

        /// <summary>
        /// Holds up to six characters, right-aligned, so hours may exceed 23 and may carry a sign.
        /// </summary>
        internal TimeTextBox txtHour;

        /// <summary>
        /// Read and written through DataChanged. SetValue resets it to false directly, so no change
        /// events are raised.
        /// </summary>
        private bool mDataChanged;

        /// <summary>
        /// True only while SetValue writes the boxes, so the TextChanged handlers do not treat
        /// loaded text as user input.
        /// </summary>
        private bool mLoading;

        private bool _enabled = true;

        /// <summary>
        /// Backing store for Mandatory, FormFlowEnabled and the exit-flow notification.
        /// </summary>
        private readonly FormFlowControlData _formFlowData = new FormFlowControlData();

        private readonly Cyritia.Main.CustomControls.FormFlow.FormFlow _formFlow = new Cyritia.Main.CustomControls.FormFlow.FormFlow();

        private FormValidator mFormValidator;

        public ImprovedMinutesPicker()
        {
            // InitializeComponent must run first because it creates the two boxes used by the
            // lines below.
            InitializeComponent();
            _formFlow.ExitFormFlow += mFormFlow_ExitFormFlow;
            // Gives each inner box a reference back to the picker that owns it.
            txtMinute.mtp = this;
            txtHour.mtp = this;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.txtMinute = new ImprovedMinutesPicker.TimeTextBox();
            this.txtHour = new ImprovedMinutesPicker.TimeTextBox();
            this.SuspendLayout();
            // 
            // txtMinute
            // 
            this.txtMinute.BackColor = System.Drawing.Color.White;
            this.txtMinute.FormFlowEnabled = false;
            this.txtMinute.Location = new System.Drawing.Point(32, 0);
            this.txtMinute.Mandatory = false;
            this.txtMinute.MaxLength = 2;
            this.txtMinute.Name = "txtMinute";
            this.txtMinute.Size = new System.Drawing.Size(20, 20);
            this.txtMinute.TabIndex = 1;
            this.txtMinute.Text = "";
            // 
            // txtHour
            // 
            this.txtHour.BackColor = System.Drawing.Color.White;
            this.txtHour.FormFlowEnabled = false;
            this.txtHour.Location = new System.Drawing.Point(0, 0);
            this.txtHour.Mandatory = false;
            this.txtHour.MaxLength = 6;
            this.txtHour.Name = "txtHour";
            this.txtHour.Size = new System.Drawing.Size(30, 20);
            this.txtHour.TabIndex = 0;
            this.txtHour.Text = "";
            this.txtHour.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // ImprovedMinutesPicker
            // 
            this.Controls.Add(this.txtHour);
            this.Controls.Add(this.txtMinute);
            this.Name = "ImprovedMinutesPicker";
            this.Size = new System.Drawing.Size(80, 20);
            this.ResumeLayout(false);
            this.txtHour.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtHour_KeyDown);
            this.txtMinute.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMinute_KeyDown);
            this.txtHour.TextChanged += new System.EventHandler(this.txtHour_TextChanged);
            this.txtMinute.TextChanged += new System.EventHandler(this.txtMinute_TextChanged);
            this.txtMinute.Enter += new System.EventHandler(this.txtMinute_Enter);
            this.txtHour.Enter += new System.EventHandler(this.txtHour_Enter);
            this.EnabledChanged += new System.EventHandler(this.QuickTime_EnabledChanged);

        }
        private void DisposeItems()
        {
            if (mFormValidator != null)
            {
                mFormValidator.Dispose();
            }
        }

        public delegate void DataCompleteEventHandler();

        public event DataCompleteEventHandler DataComplete;

        public delegate void DataIsChangedEventHandler();

        public event DataIsChangedEventHandler DataIsChanged;

        public event EventHandler ValueIsChanged;
        protected virtual void OnValueChanged(EventArgs e)
        {
            EventHandler handler = ValueIsChanged;
            handler?.Invoke(this, e);
        }

        /// <summary>
        /// The setter raises DataIsChanged and ValueIsChanged on every assignment, including
        /// assignments of false.
        /// </summary>
        public bool DataChanged
        {
            get
            {
                return mDataChanged;
            }
            set
            {
                if (value & !mDataChanged)
                {
                    mDataChanged = value;
                }

                if (DataIsChanged != null)
                {
                    DataIsChanged();
                }

                OnValueChanged(new EventArgs());
                mDataChanged = value;
            }
        }

        /// <summary>
        /// Casts the boxed minute count to decimal, so 1 hour 30 gives 90. It is null when Value is
        /// null.
        /// </summary>
        public decimal? DecimalValue
        {
            get
            {
                object value = Value;
                if (value == null)
                    return null;
                return (int)value;
            }
        }

        public object Value
        {
            get
            {
                return GetValue();
            }
            set
            {
                SetValue(value);
            }
        }

        /// <summary>
        /// Checks only the text format: no comma in either box, and each box is numeric or blank.
        /// Minute range is checked only in ValidateData. An empty picker is valid unless it is
        /// mandatory.
        /// </summary>
        public bool IsValid
        {
            get
            {
                if (IsEmpty)
                    return !Mandatory;

                if (!txtHour.Text.Contains(",") & !txtMinute.Text.Contains(","))
                {
                    if (Util.IsNumeric(txtHour.Text) || txtHour.Text.Trim().Length == 0)
                    {
                        if (txtMinute.Text.Trim().Length == 0 || Util.IsNumeric(txtMinute.Text))
                            return true;
                    }

                }
                return false;
            }
        }

        public bool IsEmpty
        {
            get
            {
                return txtHour.Text.Trim().Length == 0 && txtMinute.Text.Trim().Length == 0;
            }
        }

        /// <summary>
        /// This hides the inherited Enabled property. It stores the flag and pushes it to the two
        /// boxes. Code that sets Enabled through a Control reference reaches the base property
        /// instead.
        /// </summary>
        public bool Enabled
        {
            get
            {
                return _enabled;
            }
            set
            {
                _enabled = value;
                SetEnabled();
            }
        }

        /// <summary>
        /// Passes the menu to both inner boxes so that right-clicking either box shows it.
        /// </summary>
        public override System.Windows.Forms.ContextMenu ContextMenu
        {
            get
            {
                return base.ContextMenu;
            }
            set
            {
                base.ContextMenu = value;
                txtHour.ContextMenu = value;
                txtMinute.ContextMenu = value;
            }
        }

        private void SetEnabled()
        {
            txtHour.Enabled = _enabled;
            txtMinute.Enabled = _enabled;
        }

        public bool ValidateData(FormValidator FormValidator)
        {
            return ValidateData(FormValidator, null);
        }

        public bool ValidateData()
        {
            return ValidateData(null, null);
        }

        /// <summary>
        /// If no validator is passed, a private one is created once, reused, and cleared on each
        /// call. If one is passed, errors go there and it is kept. Only the first error is copied
        /// into o, because of the ErrorFound guard.
        /// </summary>
        public bool ValidateData(FormValidator FormValidator, ValidationObject o)
        {
            if (FormValidator == null)
            {
                if (mFormValidator == null)
                {
                    mFormValidator = new FormValidator();
                }
                mFormValidator.ClearErrors();
            }
            else
            {
                mFormValidator = FormValidator;
            }

            // A mandatory picker with both boxes blank fails with the missing-time message before
            // any format check.
            if (Mandatory & (txtHour.Text.Trim() == "" & txtMinute.Text.Trim() == ""))
            {
                mFormValidator.AddError(this, TerminologyProvider.GetTerminology("QTI_VAL_TimeMissing"));
                if (o != null && !o.ErrorFound)
                {
                    o.ErrorFound = true;
                    o.Control = this;
                    o.ErrorString = TerminologyProvider.GetTerminology("QTI_VAL_TimeMissing");
                }
                return false;
            }

            // An optional picker with both boxes blank passes without further checks.
            if (!Mandatory & txtHour.Text.Trim() == "" & txtMinute.Text.Trim() == "")
            {
                return true;
            }

            if (!(Util.IsNumeric(txtHour.Text) & Util.IsNumeric(txtMinute.Text)))
            {
                mFormValidator.AddError(this, TerminologyProvider.GetTerminology("QTI_VAL_TimeFormat"));
                if (o != null && !o.ErrorFound)
                {
                    o.ErrorFound = true;
                    o.Control = this;
                    o.ErrorString = TerminologyProvider.GetTerminology("QTI_VAL_TimeFormat");
                }
                return false;
            }

            // Minutes must be between 0 and 59, so "1" and "75" fails. Hours have no range check
            // here.
            if ((Convert.ToInt32(txtMinute.Text) > 59) | Convert.ToInt32(txtMinute.Text) < 0)
            {
                mFormValidator.AddError(this, TerminologyProvider.GetTerminology("QTI_VAL_TimeFormat"));
                if (o != null && o.ErrorFound != true)
                {
                    o.ErrorFound = true;
                    o.Control = this;
                    o.ErrorString = TerminologyProvider.GetTerminology("QTI_VAL_TimeFormat");
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the boxed total minutes, or null when invalid or empty. A blank box counts as 0,
        /// so hours "2" with blank minutes gives 120.
        /// </summary>
        private object GetValue()
        {
            int H = 0;
            int M = 0;

            if (!IsValid)
                return null;

            if (IsEmpty)
                return null;

            if (txtHour.Text.Trim().Length > 0)
            {
                H = Convert.ToInt32(txtHour.Text);
            }
            else
            {
                H = 0;
            }

            if (txtMinute.Text.Trim().Length > 0)
            {
                M = Convert.ToInt32(txtMinute.Text);
            }
            else
            {
                M = 0;
            }

            // With negative hours the minutes are subtracted, so "-01" and "30" give -90. This
            // mirrors the split in SetValue.
            if (H < 0)
            {
                return ((H * 60) - M);
            }
            else
            {
                return ((H * 60) + M);
            }
        }

        /// <summary>
        /// Any value that is not numeric blanks both boxes. Either way, DataChanged is left false
        /// without raising events.
        /// </summary>
        private void SetValue(object times)
        {
            int M = 0;
            int H = 0;

            mLoading = true;
            if (Util.IsNumeric(times))
            {
                int total = Convert.ToInt32(times);

                // The C# remainder keeps the dividend's sign, so the minutes are made positive
                // when the hours are negative: -90 splits into H = -1 and M = 30, and 135 splits
                // into H = 2 and M = 15, shown as "02" and "15".
                M = total % 60;
                H = (total - M) / 60;
                if (H < 0) M = -M;

                // The "00" format pads single digits: 2 becomes "02", and -1 becomes "-01".
                txtHour.Text = H.ToString("00");
                txtMinute.Text = M.ToString("00");
            }
            else
            {
                txtHour.Text = "";
                txtMinute.Text = "";
            }

            mLoading = false;
            mDataChanged = false;
        }

        /// <summary>
        /// Enter, or Right with the caret at the end of the text, moves focus to the minute box.
        /// Marking the key as handled stops the text box from also processing it.
        /// </summary>
        private void txtHour_KeyDown(System.Object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Return:
                    {
                        e.Handled = true;
                        txtMinute.Focus();
                        break;
                    }

                case Keys.Right:
                    {
                        if (txtHour.SelectionStart >= txtHour.Text.Length)
                        {
                            e.Handled = true;
                            txtMinute.Focus();
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Enter, or Right at the end of the text, raises DataComplete. Left at the caret start
        /// returns focus to the hour box.
        /// </summary>
        private void txtMinute_KeyDown(System.Object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Return:
                    {
                        e.Handled = true;
                        if (DataComplete != null)
                            DataComplete();
                        break;
                    }

                case Keys.Left:
                    {
                        if (txtMinute.SelectionStart == 0)
                        {
                            e.Handled = true;
                            txtHour.Focus();
                        }
                        break;
                    }

                case Keys.Right:
                    {
                        if (txtMinute.SelectionStart >= txtMinute.Text.Length)
                        {
                            e.Handled = true;
                            if (DataComplete != null)
                                DataComplete();
                        }
                        break;
                    }
            }
        }

        private void txtHour_TextChanged(System.Object sender, EventArgs e)
        {
            if (mLoading)
                return;
            DataChanged = true;
        }

        private void txtMinute_TextChanged(System.Object sender, EventArgs e)
        {
            if (mLoading)
                return;
            DataChanged = true;
            // Typing the second minute digit, as in "45", raises DataComplete without waiting for
            // Enter.
            if (txtMinute.Text.Length == 2 && DataComplete != null)
                DataComplete();
        }

        /// <summary>
        /// Selecting all on entry lets the next keystroke replace the old value.
        /// </summary>
        private void txtMinute_Enter(object sender, EventArgs e)
        {
            txtMinute.SelectAll();
        }

        private void txtHour_Enter(object sender, EventArgs e)
        {
            txtHour.SelectAll();
        }

        /// <summary>
        /// Copies this class's Enabled flag, not the inherited one, to both boxes. Colours are
        /// yellow when mandatory, the window colour when optional, and the control colour when
        /// disabled.
        /// </summary>
        private void QuickTime_EnabledChanged(object sender, EventArgs e)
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

        public Cyritia.Main.CustomControls.FormFlow.FormFlowControlData FormFlowData
        {
            get { return _formFlowData; }
        }

        /// <summary>
        /// Clears earlier registrations so that toggling form flow never adds the boxes twice. The
        /// boxes are registered hour first, then minute.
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

        /// <summary>
        /// Stored in the shared form-flow data. Setting it recolours the boxes at once.
        /// </summary>
        public bool Mandatory
        {
            get { return _formFlowData.Mandatory; }
            set
            {
                _formFlowData.Mandatory = value;
                SetMandatory();
            }
        }

        public bool FormFlowEnabled
        {
            get { return _formFlowData.FormFlowEnabled; }
            // Only a real change rebuilds the form-flow registrations.
            set
            {
                if (_formFlowData.FormFlowEnabled != value)
                {
                    _formFlowData.FormFlowEnabled = value;
                    InitFormFlow(value);
                }
            }
        }

        // Implement IFormFlowComponent
        public bool HasMajorStopChildren => false;

        public bool IsValidStop => true;

        /// <summary>
        /// Ignores the destination and focuses the control as a whole.
        /// </summary>
        public void SetFocus(Cyritia.Main.Common.FormFlow.Destinations dest)
        {
            Focus();
        }

        /// <summary>
        /// Uses white for optional, while the enabled-change handler uses the system window colour.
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
        /// Forwards the inner flow's exit, with this picker as the source, so outer form flow can
        /// move on.
        /// </summary>
        private void mFormFlow_ExitFormFlow(Cyritia.Main.Common.FormFlow.Destinations nextStep)
        {
            _formFlowData.OnExitFormFlow(this, nextStep);
        }

        /// <summary>
        /// A text box that keeps a reference to the picker that owns it.
        /// </summary>
        internal class TimeTextBox : ImprovedTextBox
        {
            internal ImprovedMinutesPicker mtp;
        }
    }
}
