/*
 * A Button that takes part in form flow by keeping a FormFlowControlData instance and passing its
 * key down, key press and key up events to it instead of to the Button's own handlers. When form
 * flow is enabled, Tab and Shift+Tab become input keys, and Enter and Shift+Enter are sent down
 * the same key path, so all of these reach that instance. The BaseKey methods give a way back to
 * the Button's own key handling. Focus changes swap the back colour between the system control
 * colour and the active-control colour.
 */
using System.Drawing;
using System.Windows.Forms;
using Cyritia.Main.CustomControls.FormFlow;
using Cyritia.Main.Common.ClientUtil;
using Cyritia.Main.Common.FormFlow;

namespace Cyritia.Main.CustomControls
{
    public class ImprovedButton : Button, IFormFlowComponent
    {
        private readonly FormFlowControlData _formFlowData = new FormFlowControlData();

        #region Public Properties

        public FormFlowControlData FormFlowData
        {
            get { return _formFlowData; }
        }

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

        /// <summary>
        /// Property for inner major stop where applicable (see description in IFormFlowComponent)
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
        /// With form flow on, Tab and Shift+Tab count as input keys, so they reach OnKeyDown
        /// instead of moving focus through the form's tab order.
        /// </summary>
        protected override bool IsInputKey(Keys keyData)
        {
            if (_formFlowData.FormFlowEnabled)
            {
                return base.IsInputKey(keyData) || keyData == Keys.Tab ||
                    keyData == (Keys.Shift | Keys.Tab);
            }
            else
                return base.IsInputKey(keyData);
        }

        #endregion

        #region Overridden Methods
        protected override void OnLostFocus(System.EventArgs e)
        {
            base.OnLostFocus(e);
            BackColor = SystemColors.Control;
        }

        protected override void OnGotFocus(System.EventArgs e)
        {
            base.OnGotFocus(e);
            BackColor = Colors.GetColor(Colors.ImprovedColors.ActiveControl);
        }
        /// <summary>
        /// Enter and Shift+Enter are turned into a key down event and reported as handled, so they
        /// go to the form-flow data and not on through the usual dialog-key processing.
        /// </summary>
        protected override bool ProcessDialogKey(System.Windows.Forms.Keys keyData)
        {
            if (keyData == (Keys.Shift | Keys.Enter) || keyData == Keys.Enter)
            {
                OnKeyDown(new System.Windows.Forms.KeyEventArgs(keyData));
                return true;
            }
            else
                return base.ProcessDialogKey(keyData);
        }
        #endregion

        #region Key handling
        /// <summary>
        /// These three call the Button's own key handlers, which the overrides below otherwise
        /// bypass.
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
        /// The destination is ignored, since a button has no inner stops and can only take focus.
        /// </summary>
        public void SetFocus(Destinations dest)
        {
            Focus();
        }
        #endregion
    }
}
