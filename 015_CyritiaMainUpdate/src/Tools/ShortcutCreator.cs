/*
 * Returns true once the shortcut is saved; any exception on the way, from the ProgID lookup to
 * Save, is logged and gives false.
 */
using System;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Update.Tools
{
    /// <summary>
    /// Writes a .lnk file through the Windows Script Host shell object.
    /// </summary>
    public class ShortcutCreator
    {
        public bool CreateShortcut(string targetPath, string shortcutPath, string description)
        {
            try
            {
                // With true, GetTypeFromProgID throws when WScript.Shell is not registered, so
                // that case ends in the catch.
                dynamic shell = Activator.CreateInstance(Type.GetTypeFromProgID("WScript.Shell", true));
                dynamic shortcut = shell.CreateShortcut(shortcutPath);
                shortcut.TargetPath = targetPath;
                shortcut.WorkingDirectory = System.IO.Path.GetDirectoryName(targetPath);
                shortcut.Description = description;
                // Nothing is written to shortcutPath before Save.
                shortcut.Save();
                return true;
            }
            catch (Exception ex)
            {
                Util.LogError(ex);
                return false;
            }
        }
    }
}
