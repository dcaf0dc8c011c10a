/*
 * Common view-model contract that bundles column-keyed validation text, close and submit-close
 * commands with their guards, change and dialog-result flags, UI validation error tracking, and
 * property-change events.
 */
using Cyritia.Main.Common.Cursor;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;

namespace Cyritia.Main.Common.ViewModel
{
    public interface IViewModelBase
    {
        #region Properties

        #region Validation
        /// <summary>
        /// This indexer and Error match the shape of IDataErrorInfo, where a column name maps to
        /// its message.
        /// </summary>
        string this[string columnName] { get; }
        #endregion Validation

        bool CanClose { get; }
        bool CanCloseSubmit { get; }

        /// <summary>
        /// Each command pairs with a guard property: CanClose for Close and CanCloseSubmit for
        /// CloseSubmit.
        /// </summary>
        ICommand CloseCommand { get; }
        ICommand CloseSubmitCommand { get; }
        Cursors CurrentCursor { get; set; }
        bool DataChanged { get; set; }
        /// <summary>
        /// DialogResult is nullable, while DialogResultSubmit is a plain bool.
        /// </summary>
        bool? DialogResult { get; set; }
        bool DialogResultSubmit { get; set; }

        string Error { get; }
        string ErrorMessages { get; }

        bool FilterChanged { get; set; }
        bool SortingChanged { get; set; }

        int UIValidationErrorsCount { get; }
        string UIValidationErrorUserMessages { get; }
        int ValidationErrorCount { get; }

        #endregion Properties

        #region Events

        event EventHandler? DataIsChanged;
        /// <summary>
        /// WeakPropertyChanged carries the same PropertyChangedEventArgs as PropertyChanged.
        /// </summary>
        event PropertyChangedEventHandler? PropertyChanged;
        event EventHandler<PropertyChangedEventArgs>? WeakPropertyChanged;

        #endregion Events

        #region Functions

        /// <summary>
        /// UI errors are added, removed one at a time or cleared; UIValidationErrorsCount is kept
        /// apart from ValidationErrorCount.
        /// </summary>
        void AddUIValidationError(ViewModelBase.UIValidationError e);
        void ClearUIValidationError();
        void Close();
        void CloseSubmit();
        void OnPropertyChanged(string propertyName);
        void RaisePropertyChanged(string propertyName);
        void RemoveUIValidationError(ViewModelBase.UIValidationError e);
        #endregion Functions
    }
}
