/*
 * Progress dialog contract covering its range, current value, step and texts, the cancel and OK
 * toggles, and showing, activating, closing and resetting the dialog.
 */
namespace Cyritia.Main.Common.ProgressBar
{
    public interface IProgressBarDialog
    {
        int MinValue { get; set; }
        int MaxValue { get; set; }
        int Value { get; set; }
        int StepValue { get; set; }
        bool ShowMessageWithNumbers { get; set; }
        string Caption { get; set; }
        string Message { get; set; }
        bool UserCancelEnabled { get; set; }
        bool UserOkEnabled { get; set; }
        /// <summary>
        /// UserCancelled is read-only, unlike the enable flags above it.
        /// </summary>
        bool UserCancelled { get; }

        /// <summary>
        /// maxValue is optional, so a single call can set the value and the maximum together.
        /// </summary>
        void SetValue(int value, int? maxValue = null);
        void WindowClosed();
        void Close();
        void Show(bool topmost = false);
        void ResetValues();
        void Activate(bool topmost = false);
    }
}
