/*
 * Defines the data context a grid uses while pasting. It exposes the paste state and a cancel
 * flag, along with a progress display that has a value, maximum, step and caption. It also offers
 * hooks that run after row selection and after the paste, and PasteErrors records whether a
 * customer code was missing.
 */
using Cyritia.Main.Common.Cursor;
using System.Threading.Tasks;

namespace Cyritia.Main.Common
{
    public interface IRadGridDataContext
    {
        public enum PasteErrors
        {
            None,
            CustomerCodeMissing
        }

        bool IsPasting { get; set; }
        bool CancelPaste { get; }
        bool ShowProgress { get; }
        int ProgressValue { get; set; }
        int ProgressMaxValue { get; set; }
        int ProgressStepValue { get; set; }
        string ProgressCaption { get; set; }
        void ProgressActivate(bool topmost);
        void ProgressClose();
        bool ProgressShowMessageWithValue { get; set; }

        void PrePasteActionsAfterRowSelection();
        /// <summary>
        /// This is the only asynchronous paste hook, so callers await its Task.
        /// </summary>
        Task PostPasteToPrioritizedColumnsPasteActions();
        void PostPasteActions();

        Cursors CurrentCursor { get; set; }
        PasteErrors PasteError { get; set; }
    }
}
