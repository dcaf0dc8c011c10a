/*
 * Holds the settings for one desktop alert in plain settable properties, with no logic, defaults
 * or checks of its own.
 */
namespace Cyritia.Main.Common.Alerter
{
    public class DesktopAlert
    {
        public string Content { get; set; }
        public int ShowDuration { get; set; }
        public bool CanAutoClose { get; set; }
        public bool CanMove { get; set; }
        public object CallingWindow { get; set; }
        public string Header { get; set; }
        public bool ApplySetFocusToDialogCommand { get; set; }
    }
}
