/*
 * A CheckBox that takes part in form flow through a replaceable FormFlowControlData instance,
 * handing it key down, key press and key up events in place of the CheckBox's own handlers. The
 * instance's ExitFormFlow event is raised again as this control's own ExitFormFlow. The
 * constructor makes that subscription, and it moves whenever FormFlowData is replaced. When form
 * flow is enabled, Tab, Shift+Tab, Up and Down become input keys so they reach that instance.
 * Focus changes switch the back colour between transparent and the active-control colour.
 */
using System.Drawing;
using System.Windows.Forms;
using Cyritia.Main.CustomControls.FormFlow;
using Cyritia.Main.Common.ClientUtil;
using Cyritia.Main.Common.FormFlow;

namespace Cyritia.Main.CustomControls
{
    public class ImprovedCheckBox : CheckBox, IFormFlowComponent
    {
        /// <summary>
        /// Protected and settable: replacing it through FormFlowData moves the ExitFormFlow
        /// subscription to the new instance.
        /// </summary>
        protected FormFlowControlData _formFlowData = new FormFlowControlData();

        public FormFlowControlData FormFlowData
        {
            get { return _formFlowData; }
            // Unsubscribing from the old instance first stops it from still raising this control's
            // ExitFormFlow. A null value is stored as it is and gets no subscription.
            set
            {
                if (_formFlowData != null)
                    _formFlowData.ExitFormFlow -= new ExitFormFlowEventHandler(_formFlowData_ExitFormFlow);
                _formFlowData = value;
                if (_formFlowData != null)
                    _formFlowData.ExitFormFlow += new ExitFormFlowEventHandler(_formFlowData_ExitFormFlow);
            }
        }

        public ImprovedCheckBox()
            : base()
        {
            // Subscribes the field's initial instance, and the FormFlowData setter keeps this link
            // for any later instance.
            _formFlowData.ExitFormFlow += new ExitFormFlowEventHandler(_formFlowData_ExitFormFlow);
        }

        /// <summary>
        /// Passes the exit on with the original sender and destination, and does nothing when no
        /// handler is attached.
        /// </summary>
        void _formFlowData_ExitFormFlow(Control sender, Destinations nextStep)
        {
            if (ExitFormFlow != null)
                ExitFormFlow(sender, nextStep);
        }

        public event ExitFormFlowEventHandler ExitFormFlow;

        #region Public Properties

        public bool Mandatory
        {
            get { return _formFlowData.Mandatory; }
            set { _formFlowData.Mandatory = value; }
        }

        public bool FormFlowEnabled
        {
            get { return _formFlowData.FormFlowEnabled; }
            set { _formFlowData.FormFlowEnabled = value; }
        }

        public FormFlow.FormFlow FormFlowParent
        {
            get { return _formFlowData.FormFlowParent; }
            set { _formFlowData.FormFlowParent = value; }
        }

        /// <summary>
        /// For checkbox there's no need to go into sub step of Major Stop, so False is fixed
        /// Added this for FormFlow compatibility.
        /// </summary>
        public bool HasMajorStopChildren
        {
            get { return false; }
        }

        public bool IsValidStop
        {
            get { return true; }
        }

        /// <summary>
        /// Besides Tab and Shift+Tab, Up and Down are taken as input keys here, so the arrow keys
        /// also reach the form-flow data when it is enabled.
        /// </summary>
        protected override bool IsInputKey(Keys keyData)
        {
            if (_formFlowData.FormFlowEnabled)
            {
                return base.IsInputKey(keyData) || keyData == Keys.Tab ||
                    keyData == (Keys.Shift | Keys.Tab) || keyData == Keys.Up || keyData == Keys.Down;
            }
            else
                return base.IsInputKey(keyData);
        }

        #endregion

        #region Overridden Methods
        protected override void OnLostFocus(System.EventArgs e)
        {
            base.OnLostFocus(e);
            // The colour is Transparent and not the system control colour, so the unfocused
            // checkbox shows its parent's background.
            BackColor = Color.Transparent;
        }

        protected override void OnGotFocus(System.EventArgs e)
        {
            base.OnGotFocus(e);
            BackColor = Colors.GetColor(Colors.ImprovedColors.ActiveControl);
        }
        #endregion

        #region Key handling
        /// <summary>
        /// These are public routes to the CheckBox's own key handlers, which the overrides below
        /// replace.
        /// </summary>
        public void BaseKeyDown(System.Windows.Forms.KeyEventArgs e)
        {
            base.OnKeyDown(e);
        }
        public void BaseKeyUp(System.Windows.Forms.KeyEventArgs e)
        {
            base.OnKeyUp(e);
        }
        public void BaseKeyPress(System.Windows.Forms.KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
        }

        protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
        {
            _formFlowData.HandleOnKeyDown(this, e);
        }
        protected override void OnKeyPress(System.Windows.Forms.KeyPressEventArgs e)
        {
            _formFlowData.HandlOnKeyPress(this, e);
        }
        protected override void OnKeyUp(System.Windows.Forms.KeyEventArgs e)
        {
            _formFlowData.HandleOnKeyUp(this, e);
        }
        #endregion

        #region IFormFlowComponent Members
        /// <summary>
        /// This only takes focus, since the destination does not matter for a control with no inner
        /// stops.
        /// </summary>
        public void SetFocus(Destinations dest)
        {
            Focus();
        }
        #endregion
    }
}
