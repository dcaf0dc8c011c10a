/*
 * Per-control helper that routes Windows Forms key events either to a control's own base key
 * handling or to form-flow navigation. While FormFlowEnabled is false, every event goes straight
 * to the base handler. Once it is true, Tab, Shift+Tab, Shift+Up, Shift+Down and Return become
 * ExitFormFlow events carrying a Destinations value. The parent FormFlow's ActiveControl is set on
 * a Return key-down and checked on key-up, so only the control that received the press acts on its
 * release.
 */
using Cyritia.Main.Common.FormFlow;
using Cyritia.Main.Utility;
using System;
using System.Windows.Forms;

namespace Cyritia.Main.CustomControls.FormFlow
{
    public class FormFlowControlData
    {

        #region events

        /// <summary>
        /// The handlers here only raise ExitFormFlow; ExitWPFFormFlow is raised only through
        /// OnExitWPFFormFlow.
        /// </summary>
        public event ExitFormFlowEventHandler ExitFormFlow;

        public event ExitWPFFormFlowEventHandler ExitWPFFormFlow;

        #endregion events

        #region public methods

        /// <summary>
        /// Raises ExitFormFlow if anyone subscribed; exceptions thrown by subscribers are logged
        /// and swallowed, so key handling continues.
        /// </summary>
        public void OnExitFormFlow(Control sender, Destinations nextStep)
        {
            try
            {
                if (this.ExitFormFlow != null)
                {
                    this.ExitFormFlow(sender, nextStep);
                }
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
            }
        }

        public void OnExitWPFFormFlow(string controlKey, Destinations nextStep)
        {
            try
            {
                if (this.ExitWPFFormFlow != null)
                {
                    this.ExitWPFFormFlow(controlKey, nextStep);
                }
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
            }
        }

        #endregion public methods

        #region properties

        private bool _formFlowEnabled = false;

        public bool FormFlowEnabled
        {
            get { return this._formFlowEnabled; }
            set { this._formFlowEnabled = value; }
        }

        private bool _mandatory = false;

        public bool Mandatory
        {
            get { return this._mandatory; }
            set { this._mandatory = value; }
        }

        private FormFlow _formFlowParent = null;

        public FormFlow FormFlowParent
        {
            get { return this._formFlowParent; }
            set { this._formFlowParent = value; }
        }

        #endregion properties

        #region private methods

        /// <summary>
        /// Forwards to BaseKeyDown only for the five Improved* types; any other control type gets
        /// no base handling at all.
        /// </summary>
        private void BaseOnKeyDown(Control c, KeyEventArgs e)
        {
            if (c is ImprovedTextBox)
                (c as ImprovedTextBox).BaseKeyDown(e);
            else if (c is ImprovedComboBox)
                (c as ImprovedComboBox).BaseKeyDown(e);
            else if (c is ImprovedCheckBox)
                (c as ImprovedCheckBox).BaseKeyDown(e);
            else if (c is ImprovedButton)
                (c as ImprovedButton).BaseKeyDown(e);
            else if (c is ImprovedListview)
                (c as ImprovedListview).BaseKeyDown(e);
        }

        private void BaseOnKeyUp(Control c, KeyEventArgs e)
        {
            if (c is ImprovedTextBox)
                (c as ImprovedTextBox).BaseKeyUp(e);
            else if (c is ImprovedComboBox)
                (c as ImprovedComboBox).BaseKeyUp(e);
            else if (c is ImprovedCheckBox)
                (c as ImprovedCheckBox).BaseKeyUp(e);
            else if (c is ImprovedButton)
                (c as ImprovedButton).BaseKeyUp(e);
            else if (c is ImprovedListview)
                (c as ImprovedListview).BaseKeyUp(e);
        }

        private void BaseOnKeyPress(Control c, KeyPressEventArgs e)
        {
            if (c is ImprovedTextBox)
                (c as ImprovedTextBox).BaseKeyPress(e);
            else if (c is ImprovedComboBox)
                (c as ImprovedComboBox).BaseKeyPress(e);
            else if (c is ImprovedCheckBox)
                (c as ImprovedCheckBox).BaseKeyPress(e);
            else if (c is ImprovedButton)
                (c as ImprovedButton).BaseKeyPress(e);
            else if (c is ImprovedListview)
                (c as ImprovedListview).BaseKeyPress(e);
        }

        #endregion private methods

        #region handlers

        /// <summary>
        /// Tab and Shift+Tab leave the control forward or back, while Shift+Up and Shift+Down jump
        /// to the previous or next major stop. These keys are marked handled so the control's own
        /// handling never sees them.
        /// </summary>
        public void HandleOnKeyDown(Control c, KeyEventArgs e)
        {
            //Handles the OnKeyDown event

            if (!this._formFlowEnabled)
            {
                this.BaseOnKeyDown(c, e);
                return;
            }

            switch (e.KeyCode)
            {
                case Keys.Tab:
                    {
                        if (e.Shift)
                        {
                            e.Handled = true;
                            this.OnExitFormFlow(c, Destinations.Previous);
                        }
                        else
                        {
                            e.Handled = true;
                            this.OnExitFormFlow(c, Destinations.Next);
                        }

                        break;
                    }

                // Return is not navigated here; key-up does that. Recording the control as the
                // parent's ActiveControl lets HandleOnKeyUp ignore a release that arrives at a
                // different control. c must implement IFormFlowComponent or the cast throws.
                case Keys.Return:
                    {
                        //Update the active control in the formFlow
                        if (this._formFlowParent != null)
                            this._formFlowParent.ActiveControl = (IFormFlowComponent)c;

                        // Handled is set before the base call, so the control's own key-down
                        // handling sees the event already marked handled.
                        e.Handled = true;

                        this.BaseOnKeyDown(c, e);
                        break;
                    }

                case Keys.Up:
                    {
                        if (e.Shift)
                        {
                            e.Handled = true;
                            this.OnExitFormFlow(c, Destinations.PreviousMajor);
                        }
                        else
                            this.BaseOnKeyDown(c, e);

                        break;
                    }

                case Keys.Down:
                    {
                        if (e.Shift)
                        {
                            e.Handled = true;
                            this.OnExitFormFlow(c, Destinations.NextMajor);
                        }
                        else
                            this.BaseOnKeyDown(c, e);

                        break;
                    }

                default:
                    {
                        this.BaseOnKeyDown(c, e);
                        break;
                    }
            }
        }

        /// <summary>
        /// Navigates only when this control is the parent's recorded ActiveControl. For example,
        /// Return pressed in control A records A, then focus moves to B, and B's key-up goes to B's
        /// base handler instead of navigating again. With no parent, the check is skipped.
        /// </summary>
        public void HandleOnKeyUp(Control c, KeyEventArgs e)
        {
            //Handles the OnKeyUp event

            if (!this._formFlowEnabled)
            {
                this.BaseOnKeyUp(c, e);
                return;
            }

            //Pass the key on when another control is active in the form flow
            if (this._formFlowParent != null && this._formFlowParent.ActiveControl != c)
            {
                this.BaseOnKeyUp(c, e);
                return;
            }

            if (e.KeyCode == Keys.Return)
            {
                //Check if the controls is a multiline textbox
                if (c is TextBox && (c as TextBox).Multiline)
                {
                    // In a multiline TextBox, plain Return leaves to the next major stop;
                    // Shift+Return is neither navigated nor passed to the base handler.
                    if (!e.Shift)
                    {
                        e.Handled = true;
                        this.OnExitFormFlow(c, Destinations.NextMajor);
                        return;
                    }
                }
                else //All other controls
                {
                    // For other controls, Return goes to the next major stop and Shift+Return to
                    // the previous one.
                    if (e.Shift)
                    {
                        e.Handled = true;
                        this.OnExitFormFlow(c, Destinations.PreviousMajor);
                        return;
                    }
                    else
                    {
                        e.Handled = true;
                        this.OnExitFormFlow(c, Destinations.NextMajor);
                        return;
                    }
                }
            }
            else
            {
                this.BaseOnKeyUp(c, e);
            }
        }

        /// <summary>
        /// Keys.Tab and Keys.Return convert to the tab and carriage-return characters, so this
        /// filters the same keys at the character level.
        /// </summary>
        public void HandlOnKeyPress(Control c, KeyPressEventArgs e)
        {
            //Handles the OnKeyPress event
            if (!this._formFlowEnabled)
            {
                this.BaseOnKeyPress(c, e);
                return;
            }

            //Check if the controls is a multiline textbox
            //If so then check for Return or Shift + Return
            if (c is TextBox && (c as TextBox).Multiline)
            {
                //Disable tab
                if (e.KeyChar == Convert.ToChar(Keys.Tab))
                {
                    // Tab characters are swallowed in a multiline TextBox, so they are not typed
                    // into the text.
                    e.Handled = true;
                    return;
                }

                //Exit control when Return is pressed (no Shift)
                if (e.KeyChar == Convert.ToChar(Keys.Return) && ((Control.ModifierKeys & Keys.Shift) != Keys.Shift))
                {
                    // Plain Return is swallowed here; Shift+Return continues to the base handler
                    // below.
                    e.Handled = true;
                    return;
                }

                //Pass all other key assigned to the event
                this.BaseOnKeyPress(c, e);
            }
            else //All other controls
            {
                // Other controls get base handling first and only then are Tab and Return marked
                // handled, so their base handlers still see the keystroke.
                this.BaseOnKeyPress(c, e);

                if (e.KeyChar == Convert.ToChar(Keys.Tab) | e.KeyChar == Convert.ToChar(Keys.Return))
                    e.Handled = true;
            }
        }

        /// <summary>
        /// After clearing, every control's Return key-up goes to base handling until some control's
        /// Return key-down records it again.
        /// </summary>
        public void ClearParentActiveControl()
        {
            if (this._formFlowParent != null)
            {
                this._formFlowParent.ActiveControl = null;
            }
        }

        #endregion handlers

    }
}
