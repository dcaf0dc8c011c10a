/*
 * A text box that routes its keyboard input through form-flow data and uses its background colour
 * to show focus and mandatory state. Gaining focus selects the text and paints the active colour.
 * Losing focus, or setting Mandatory, paints the mandatory or regular colour. Key down, press and
 * up go only to the form-flow data, which can reach default handling through the Base* methods.
 */
using System.Windows.Forms;
using Cyritia.Main.CustomControls.FormFlow;
using Cyritia.Main.Common.ClientUtil;


namespace Cyritia.Main.CustomControls
{
    public class ImprovedTextBox : TextBox, IFormFlowComponent
    {

        protected FormFlowControlData _formFlowData = new FormFlowControlData();

        private void SetBackgroundColor()
        {
            if (Mandatory)
                this.BackColor = Colors.GetColor(Colors.ImprovedColors.MandatoryControl);
            else
                this.BackColor = Colors.GetColor(Colors.ImprovedColors.RegularControl);
        }

        protected override void OnLostFocus(System.EventArgs e)
        {
            base.OnLostFocus(e);
            SetBackgroundColor();
        }

        /// <summary>
        /// A CalculatorTextBox holding only "=" gets its caret after the sign instead of having the
        /// sign selected, so typing adds to the text rather than replacing it.
        /// </summary>
        protected override void OnGotFocus(System.EventArgs e)
        {
            base.OnGotFocus(e);
            if (this is CalculatorTextBox && Text == "=")
                SelectionStart = 1;
            else
                this.SelectAll();

            this.BackColor = Colors.GetColor(Colors.ImprovedColors.ActiveControl);
        }

        #region Keyboard methods

        protected override bool IsInputKey(Keys keyData)
        {
            // Tab and the extra key combination become input keys only while form flow is on;
            // otherwise focus navigation works as usual.
            if (_formFlowData.FormFlowEnabled)
                return (base.IsInputKey(keyData)
                        || (keyData == Keys.Tab)
                        || (keyData == (Keys.LButton | Keys.Back | Keys.Shift)) /* Ehm... */
                        ) ? true : false;

            return base.IsInputKey(keyData);
        }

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
        /// Base key handling runs only if the form-flow data calls back through BaseKeyDown,
        /// BaseKeyPress or BaseKeyUp.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            _formFlowData.HandleOnKeyDown(this, e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            _formFlowData.HandlOnKeyPress(this, e);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            _formFlowData.HandleOnKeyUp(this, e);
        }

        #endregion

        #region IFormFlowComponent Members

        public FormFlowControlData FormFlowData
        {
            get { return _formFlowData; }
            // Replacing the object swaps the Mandatory and FormFlowEnabled state at once; the
            // background is not recoloured until the next focus loss.
            set { _formFlowData = value; }
        }

        public bool Mandatory
        {
            get { return _formFlowData.Mandatory; }
            set
            {
                // Recolours at once, even while the box is focused, which replaces the active
                // colour.
                _formFlowData.Mandatory = value;
                SetBackgroundColor();
            }
        }

        public bool FormFlowEnabled
        {
            get { return _formFlowData.FormFlowEnabled; }
            set { _formFlowData.FormFlowEnabled = value; }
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
        /// dest is ignored; the box simply takes focus.
        /// </summary>
        public void SetFocus(Common.FormFlow.Destinations dest)
        {
            Focus();
        }

        #endregion

    }
}
