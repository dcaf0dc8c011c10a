/*
 * Shows WPF message boxes behind the IMessageboxDialogService interface, translating its My*
 * button, image, result and option enums by plain casts. Every display is wrapped in
 * ClientUtil.InvokeIfNeeded at DataBind priority, and the Show overloads pass their result out
 * through a captured local. The fixed-purpose helpers build captions and texts from
 * TerminologyProvider keys. Around each box they look up the focused Windows Forms control with
 * GetActiveControl, so focus can be given back to it once the box is closed.
 */
using Cyritia.Main.CustomControls.Utils;
using Cyritia.Main.Common.MessageBox;
using System.Windows.Forms;
using System.Windows.Threading;
using System;
using System.Diagnostics;
using Cyritia.Main.Common;
using MessageBox = System.Windows.MessageBox;
using MessageBoxButton = System.Windows.MessageBoxButton;
using MessageBoxImage = System.Windows.MessageBoxImage;
using MessageBoxOptions = System.Windows.MessageBoxOptions;
using MessageBoxResult = System.Windows.MessageBoxResult;

namespace Cyritia.Main.CustomControls.Dialog
{
    public class MessageboxDialogService : IMessageboxDialogService
    {
        #region public methods

        /// <summary>
        /// The casts convert by underlying numeric value, so each My* enum member must keep the
        /// same number as its WPF counterpart for these overloads to pick the intended button,
        /// icon, default and options.
        /// </summary>
        public MyMessageBoxResult Show(string messageBoxText, string caption, MyMessageBoxButton button, MyMessageBoxImage icon, MyMessageBoxResult defaultResult, MyMessageBoxOptions options)
        {
            // The lambda assigns this captured local; if the delegate has not run when
            // InvokeIfNeeded returns, the caller gets None.
            var result = MyMessageBoxResult.None;
            ClientUtil.InvokeIfNeeded
                (() => result = (MyMessageBoxResult)MessageBox.Show(messageBoxText, caption, (MessageBoxButton)button, (MessageBoxImage)icon, (MessageBoxResult)defaultResult, (MessageBoxOptions)options), DispatcherPriority.DataBind);

            return result;
        }

        public MyMessageBoxResult Show(string messageBoxText, string caption, MyMessageBoxButton button, MyMessageBoxImage icon, MyMessageBoxResult defaultResult)
        {
            var result = MyMessageBoxResult.None;
            ClientUtil.InvokeIfNeeded
                (() => result = (MyMessageBoxResult)MessageBox.Show(messageBoxText, caption, (MessageBoxButton)button, (MessageBoxImage)icon, (MessageBoxResult)defaultResult), DispatcherPriority.DataBind);

            return result;
        }

        public MyMessageBoxResult Show(string messageBoxText, string caption, MyMessageBoxButton button, MyMessageBoxImage icon)
        {
            var result = MyMessageBoxResult.None;
            ClientUtil.InvokeIfNeeded
                (() => result = (MyMessageBoxResult)MessageBox.Show(messageBoxText, caption, (MessageBoxButton)button, (MessageBoxImage)icon), DispatcherPriority.DataBind);

            return result;
        }

        public MyMessageBoxResult Show(string messageBoxText, string caption, MyMessageBoxButton button)
        {
            var result = MyMessageBoxResult.None;
            ClientUtil.InvokeIfNeeded
                (() => result = (MyMessageBoxResult)MessageBox.Show(messageBoxText, caption, (MessageBoxButton)button), DispatcherPriority.DataBind);

            return result;
        }

        public MyMessageBoxResult Show(string messageBoxText, string caption)
        {
            var result = MyMessageBoxResult.None;
            ClientUtil.InvokeIfNeeded
                (() => result = (MyMessageBoxResult)MessageBox.Show(messageBoxText, caption), DispatcherPriority.DataBind);

            return result;
        }

        /// <summary>
        /// Text only, so WPF shows an empty caption and an OK button with no icon.
        /// </summary>
        public MyMessageBoxResult Show(string messageBoxText)
        {

            var result = MyMessageBoxResult.None;
            ClientUtil.InvokeIfNeeded
                (() => result = (MyMessageBoxResult)MessageBox.Show(messageBoxText), DispatcherPriority.DataBind);

            return result;
        }

        /// <summary>
        /// Asks whether to save changes with Yes, No and Cancel and returns the chosen button, or
        /// None if the delegate did not assign it.
        /// </summary>
        public MyMessageBoxResult QuerySaveChanges()
        {
            var result = MyMessageBoxResult.None;
            // Unlike the other helpers, the focused control is captured here on the calling thread
            // before the box is shown, and refocused after InvokeIfNeeded returns.
            var activeControl = this.GetActiveControl();

            ClientUtil.InvokeIfNeeded(
                    () => result = (MyMessageBoxResult)MessageBox.Show(TerminologyProvider.GetTerminology("COMMON_SaveChanges"),
                    TerminologyProvider.GetTerminology("COMMON_CAP_SaveChanges"), MessageBoxButton.YesNoCancel,
                    MessageBoxImage.Question), DispatcherPriority.DataBind);

            if (activeControl != null) { activeControl.Focus(); }
            return result;
        }

        public void DisplayErrorMessage(string errorMessage)
        {
            // Appends the localized contact-administrator line to the caller's text on a new line
            // and shows it as an error with an OK button.
            ClientUtil.InvokeIfNeeded(() =>
            {
                Control ctr = this.GetActiveControl();
                MessageBox.Show(errorMessage + Environment.NewLine + TerminologyProvider.GetTerminology("COMMON_ERR_ContactAdministrator"),
                    TerminologyProvider.GetTerminology("COMMON_CAP_Error"), MessageBoxButton.OK, MessageBoxImage.Error);
                if (ctr != null)
                {
                    ctr.Focus();
                }
            }, DispatcherPriority.DataBind);
        }

        /// <summary>
        /// Writes the full exception text, including the stack trace, to the Windows event log
        /// under the source Cyritia.Main.Client, then shows only the message through the overload
        /// above.
        /// </summary>
        public void DisplayErrorMessage(ref Exception exception, string errorMessage)
        {
            EventLog errorLog = new EventLog();
            errorLog.Source = "Cyritia.Main.Client";
            errorLog.WriteEntry(exception.ToString());
            DisplayErrorMessage(errorMessage);
        }

        public void NoAccessMessage()
        {
            ClientUtil.InvokeIfNeeded(() =>
            {
                Control ctr = this.GetActiveControl();
                MessageBox.Show(TerminologyProvider.GetTerminology("COMMON_VAL_NoAccess"));
                if (ctr != null) { ctr.Focus(); }
            }, DispatcherPriority.DataBind);
        }

        public void DisplayMessage(string message, string caption)
        {
            ClientUtil.InvokeIfNeeded(() =>
            {
                Control ctr = this.GetActiveControl();
                MessageBox.Show(message, caption, MessageBoxButton.OK, MessageBoxImage.Information);
                if (ctr != null) { ctr.Focus(); }
            }, DispatcherPriority.DataBind);
        }

        public void DisplayWarning(string message, string caption)
        {
            ClientUtil.InvokeIfNeeded(() =>
            {
                Control ctr = this.GetActiveControl();
                MessageBox.Show(message, caption, MessageBoxButton.OK, MessageBoxImage.Warning);
                if (ctr != null) { ctr.Focus(); }
            }, DispatcherPriority.DataBind);
        }

        public void DisplayValidationMessage(string message)
        {
            ClientUtil.InvokeIfNeeded(() =>
            {
                Control ctr = this.GetActiveControl();
                MessageBox.Show(message, TerminologyProvider.GetTerminology("COMMON_CAP_Validation"), MessageBoxButton.OK,
                    MessageBoxImage.Information);
                if (ctr != null) { ctr.Focus(); }
            }, DispatcherPriority.DataBind);
        }

        #endregion public methods

        #region private methods

        /// <summary>
        /// Finds the control holding focus in the active Windows Forms form by descending through
        /// nested UserControls. If the form's active control is a UserControl whose own active
        /// control is a TextBox, the TextBox is returned; null is returned when no form is active.
        /// </summary>
        private Control GetActiveControl()
        {
            if (Form.ActiveForm == null) { return null; }
            if (Form.ActiveForm.FindForm() == null) { return null; }
            Control activeControl = Form.ActiveForm.FindForm().ActiveControl;

            while (activeControl is UserControl)
            {
                var childControl = ((UserControl)activeControl).ActiveControl;
                if (childControl == null)
                {
                    // A UserControl with no focused child is itself the deepest focus holder.
                    return activeControl;
                }
                activeControl = childControl;
            }
            return activeControl;
        }

        #endregion private methods
    }
}
