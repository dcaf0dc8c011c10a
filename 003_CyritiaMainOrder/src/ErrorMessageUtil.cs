/*
 * Shows an error to the user in a message box that adds a notice to contact the administrator. The
 * exception overload first writes the full exception text to the Windows event log, ignores only a
 * security exception there, and then shows the same message box.
 */
using System;
using System.Diagnostics;
using Cyritia.Main.Common;

namespace Cyritia.Main.Order
{
    public class ErrorMessageUtil
    {
        public static void DisplayErrorMessage(string errorMessage)
        {
            // The call is null-conditional, so nothing appears when GlobalData has no message box
            // set.
            GlobalData.MessageBox?.Show(errorMessage + Environment.NewLine + GlobalData.GetTerminology("COMMON_ERR_ContactAdministrator"),
                GlobalData.GetTerminology("COMMON_CAP_Error"),
                Common.MessageBox.MyMessageBoxButton.OK,
                Common.MessageBox.MyMessageBoxImage.Error);
        }
        public static void DisplayErrorMessage(ref Exception e, string errorMessage)
        {
            try
            {
                EventLog log = new EventLog
                {
                    Source = "Cyritia.Main.Client"
                };
                // A SecurityException from creating or writing the entry is dropped so the user
                // still sees the message; other exceptions propagate and skip the message box.
                log.WriteEntry(e.ToString());
            }
            catch (System.Security.SecurityException)
            {
            }

            DisplayErrorMessage(errorMessage);

            
        }


    }
}
