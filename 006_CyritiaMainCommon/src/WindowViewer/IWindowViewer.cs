/*
 * Opens a window modeless, as a dialog, for an id or a name, or for chat and schedule editing, and
 * exposes the loaded dialog.
 */
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Common.WindowViewer
{
    public interface IWindowViewer
    {
        object? LoadedDialog { get; }
        void ShowModeless(int? startupId = null, bool alwaysReturnStartupId = false, bool activate = false);
        /// <summary>
        /// startupId is optional; alwaysReturnStartupId and an optional save callback are passed
        /// along with it.
        /// </summary>
        int ShowId(int? startupId = null, bool alwaysReturnStartupId = false, EventHandler? saveCallback = null);
        string ShowName(int? startupId = null);
        DialogboxReturn ShowDialog();
        object ShowChat();
        object EditSchedule();
    }
}
