/*
 * Static WinForms helpers that move focus to a control, show message boxes and convert between
 * CheckState and nullable bool. The focus helpers first walk up the parent chain so that each
 * TabControl above the target selects the TabPage holding it. They then focus the control, or hand
 * off to IFormFlowComponent.SetFocus. The message helpers record the deepest active control before
 * showing a modal box, then refocus that control afterwards.
 */
using Cyritia.Main.Common;
using Cyritia.Main.CustomControls.FormFlow;
using Cyritia.Main.CustomControls.Utils;
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Windows.Threading;

namespace Cyritia.Main.CustomControls
{
  public class CustomControlsUtil
  {
    /// <summary>
    /// Stops at the first Form. currentTabPage is non-null only when the previous step was a
    /// TabPage, so a TabControl selects only the page directly below it. For example, with TextBox,
    /// TabPage A and then TabControl, page A becomes selected. Nested tab controls are all handled
    /// in one pass.
    /// </summary>
    public static void AdjustTabPages(Control c)
    {
      TabPage currentTabPage = null;
      for (Control parent = c.Parent; parent != null && !(parent is Form); parent = parent.Parent)
      {
        if (parent is TabControl tabControl && currentTabPage != null)
        {
          tabControl.SelectedTab = currentTabPage;
          currentTabPage = null;
        }
        if (parent is TabPage)
        {
          currentTabPage = (TabPage)parent;
          continue;
        }
        // Any other kind of parent, including a TabControl, clears the pending page.
        currentTabPage = null;
      }
    }

    public static void SetFocusToControl(Control c, Cyritia.Main.Common.FormFlow.Destinations dest)
    {
      if (c == null)
      {
        return;
      }
      AdjustTabPages(c);
      if (c is IFormFlowComponent formFlowComponent)
      {
        formFlowComponent.SetFocus(dest);
      }
      else
      {
        c.Focus();
      }
    }

    public static void SetFocusToControl(Control c)
    {
      if (c == null)
      {
        return;
      }
      AdjustTabPages(c);
      c.Focus();
    }

    /// <summary>
    /// The work is passed to ClientUtil.InvokeIfNeeded at DataBind priority. The box appends the
    /// administrator-contact text to the caller's message.
    /// </summary>
    public static void DisplayErrorMessage(string errorMessage)
    {
      ClientUtil.InvokeIfNeeded(delegate
      {
        Control activeControl = GetActiveControl();
        MessageBox.Show(errorMessage + Environment.NewLine + TerminologyProvider.GetTerminology("COMMON_ERR_ContactAdministrator"), TerminologyProvider.GetTerminology("COMMON_CAP_Error"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
        if (activeControl != null)
        {
          activeControl.Focus();
        }
      }, DispatcherPriority.DataBind);
    }

    public static void DisplayErrorMessage(ref Exception e, string errorMessage)
    {
      // Writes the full exception text to the Windows event log under source Cyritia.Main.Client,
      // then shows the message.
      new EventLog
      {
        Source = "Cyritia.Main.Client"
      }.WriteEntry(e.ToString());
      DisplayErrorMessage(errorMessage);
    }

    public static void NoAccessMessage()
    {
      Control activeControl = GetActiveControl();
      MessageBox.Show(TerminologyProvider.GetTerminology("COMMON_VAL_NoAccess"));
      if (activeControl != null)
      {
        activeControl.Focus();
      }
    }

    /// <summary>
    /// The control to refocus is taken from frm. The dialog is placed 10 pixels right of and below
    /// parent's corner, so a parent at (200,100) puts the dialog at (210,110).
    /// </summary>
    public static void ShowDialog(Form frm, Form parent)
    {
      Control activeControl = GetActiveControl(frm);
      frm.StartPosition = FormStartPosition.Manual;
      frm.Location = new System.Drawing.Point(parent.Location.X + 10, parent.Location.Y + 10);
      frm.ShowDialog(parent);
      if (activeControl != null)
      {
        activeControl.Focus();
      }
    }

    public static void DisplayWarning(string message, string caption)
    {
      Control activeControl = GetActiveControl();
      MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
      if (activeControl != null)
      {
        activeControl.Focus();
      }
    }

    public static void DisplayValidationMessage(string message)
    {
      Control activeControl = GetActiveControl();
      MessageBox.Show(message, TerminologyProvider.GetTerminology("COMMON_CAP_Validation"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
      if (activeControl != null)
      {
        activeControl.Focus();
      }
    }

    public static Control GetActiveControl()
    {
      return GetActiveControl(Form.ActiveForm);
    }

    public static Control GetActiveControl(Control cFrom)
    {
      if (cFrom == null)
      {
        return null;
      }
      if (cFrom.FindForm() == null)
      {
        return null;
      }
      Control val = cFrom.FindForm().ActiveControl;
      // Descends through nested UserControls to their own ActiveControl. A UserControl with no
      // active child is returned itself.
      while (val is UserControl)
      {
        Control activeControl = ((UserControl)val).ActiveControl;
        if (activeControl == null)
        {
          return val;
        }
        val = activeControl;
      }
      return val;
    }

    /// <summary>
    /// DBNull and null give Indeterminate. Any other value that is not a bool throws
    /// InvalidCastException at the cast.
    /// </summary>
    public static CheckState GetCheckStateFromBool(object o)
    {
      if (o == DBNull.Value || o == null)
      {
        return CheckState.Indeterminate;
      }
      if ((bool)o)
      {
        return CheckState.Checked;
      }
      return CheckState.Unchecked;
    }

    /// <summary>
    /// Inverse of GetCheckStateFromBool. Indeterminate, and any undefined CheckState value, give
    /// null.
    /// </summary>
    public static bool? GetBoolFromCheckState(CheckState s)
    {
      switch (s)
      {
        case System.Windows.Forms.CheckState.Checked:
          return true;
        case System.Windows.Forms.CheckState.Unchecked:
          return false;
        case System.Windows.Forms.CheckState.Indeterminate:
          return null;
        default:
          return null;
      }
    }

  }
}
