/*
 * Base for view models. It raises property change notifications both on the standard
 * PropertyChanged event and on a weak event source, and turns most property changes into a
 * DataChanged flag with its own events. It keeps two error stores: Errors, read through the
 * IDataErrorInfo members, and UI validation errors keyed by data item and property name. The close
 * commands set DialogResultSubmit first and then DialogResult.
 */
using System.Runtime.CompilerServices;
using System.ComponentModel;
using WeakEvent;

namespace Cyritia.Main.Common.ViewModel
{
    public abstract class ViewModelBase : INotifyPropertyChanged, IDataErrorInfo, IViewModelBase
    {
        public event PropertyChangedEventHandler? PropertyChanged;
        /// <summary>
        /// Subscribers added here are held by the WeakEvent library's source rather than by a
        /// strong delegate reference, so subscribing does not keep them alive.
        /// </summary>
        public event EventHandler<PropertyChangedEventArgs>? WeakPropertyChanged
        {
            add => _propertyChangedEventSource.Subscribe(value);
            remove => _propertyChangedEventSource.Unsubscribe(value);
        }


        /// <summary>
        /// The property name defaults to the calling member. The change counts as a data change
        /// unless the name is in the exclusion list below.
        /// </summary>
        public virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            OnPropertyChanged(propertyName, false);
        }

        protected virtual void OnPropertyChanged(string propertyName, bool noDataChanged)
        {
            // An exception from any handler is caught and ignored. It cuts short the remaining
            // notifications for that call, but the DataChanged step below still runs.
            try
            {
                var PropertyChangedEventArgs = new PropertyChangedEventArgs(propertyName);
                PropertyChanged?.Invoke(this, PropertyChangedEventArgs);
                _propertyChangedEventSource.Raise(this, PropertyChangedEventArgs);
            }
            catch { }

            if (noDataChanged)
                return;

            // Names listed here update UI state without marking data as changed. The first six are
            // plain strings and must match property names exactly, including properties declared
            // in derived classes.
            switch (propertyName)
            {
                case "IsSelected":
                case "IsInactive":
                case "IsDefault":
                case "CanToggleInactive":
                case "ListImagePosition":
                case "CanToggleDefault":
                case nameof(CurrentCursor):
                case nameof(DialogResult):
                case nameof(Error):
                    break;

                default:
                    DataChanged = true;
                    break;
            }
        }
        public void RaisePropertyChanged(string propertyName)
        {
            OnPropertyChanged(propertyName);
        }

        public event EventHandler? DataIsChanged;

        protected void OnDataIsChanged()
        {
            DataIsChanged?.Invoke(this, new EventArgs());
        }

        private bool _dataChanged;

        /// <summary>
        /// DataChanged notifications fire only when the value flips, and DataIsChanged only on a
        /// flip to true, but "DataChangedTrue" is raised on every assignment of true. Example: over
        /// two edits in a row, the first raises DataChanged, DataIsChanged and DataChangedTrue, and
        /// the second raises only DataChangedTrue.
        /// </summary>
        public virtual bool DataChanged
        {
            get => _dataChanged;
            set
            {
                if (_dataChanged != value)
                {
                    _dataChanged = value;
                    // Raised directly instead of through OnPropertyChanged, whose default branch
                    // would set DataChanged back to true while it is being cleared.
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(DataChanged)));
                    _propertyChangedEventSource.Raise(this, new PropertyChangedEventArgs(nameof(DataChanged)));
                    if (value)
                        OnDataIsChanged();
                }
                if (value)
                {
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("DataChangedTrue"));
                    _propertyChangedEventSource.Raise(this, new PropertyChangedEventArgs("DataChangedTrue"));
                }
            }
        }

        public bool SortingChanged { get; set; }

        public bool FilterChanged { get; set; }

        /// <summary>
        /// Per-column messages behind the indexer and Error; derived classes fill and clear it.
        /// </summary>
        protected Dictionary<string, string> Errors = new Dictionary<string, string>();

        public virtual string Error
        {
            get
            {
                // Returns the first message in dictionary order, or null when there are none.
                if (Errors.Count > 0)
                    return Errors.Values.First();
                return null;
            }
        }

        public bool SuppressDataValidation = false;

        public virtual string this[string columnName]
        {
            get
            {
                string err;
                // Null means the column has no error.
                if (Errors.TryGetValue(columnName, out err))
                    return err;
                return null;
            }
        }

        private bool? _dialogResult;
        public bool? DialogResult
        {
            get
            {
                return _dialogResult;
            }
            set
            {
                if (_dialogResult != value)
                {
                    _dialogResult = value;
                    // DialogResult is in the exclusion list, so closing a dialog does not mark
                    // data as changed.
                    OnPropertyChanged("DialogResult");
                }
            }
        }

        private bool _dialogResultSubmit = false;
        public bool DialogResultSubmit
        {
            get
            {
                return _dialogResultSubmit;
            }
            set
            {
                if (_dialogResultSubmit != value)
                {
                    _dialogResultSubmit = value;
                    // This name is not in the exclusion list, so a change here also sets
                    // DataChanged to true.
                    OnPropertyChanged("DialogResultSubmit");
                }
            }
        }

        private Cursor.Cursors _currentCursor;
        public Cursor.Cursors CurrentCursor
        {
            get
            {
                return _currentCursor;
            }
            set
            {
                if (_currentCursor != value)
                {
                    _currentCursor = value;
                    // Passing true skips the DataChanged step.
                    OnPropertyChanged("CurrentCursor", true);
                }
            }
        }

        /// <summary>
        /// Fixed defaults that derived classes override.
        /// </summary>
        public virtual bool HideSearchBox
        {
            get { return true; }
        }

        public virtual bool HideMinimize
        {
            get { return false; }
        }

        public virtual bool HideMaximize
        {
            get { return false; }
        }

        public virtual bool HideVersion
        {
            get { return false; }
        }

        private string _menuSearchWord = "";

        public virtual string MenuSearchWord
        {
            get { return _menuSearchWord; }
            set
            {
                if (_menuSearchWord != value)
                {
                    _menuSearchWord = value;
                    OnPropertyChanged("MenuSearchWord");
                }
            }
        }

        /// <summary>
        /// Keyed by UIValidationError.Key. ValidationErrorCount adds these to Errors.Count.
        /// </summary>
        protected Dictionary<string, UIValidationError> _validationErrors = new Dictionary<string, UIValidationError>();

        public class UIValidationError
        {
            /// <summary>
            /// This item often identifies what Git the error came from.
            /// </summary>
            public string DataItemName { get; set; }

            /// <summary>
            /// This item is the Db Property Name if the Datasource is a temptable or another item you can select fields from.
            /// Or the property name of a viewmodels link class or extentionclass.
            /// </summary>
            public string PropertyName { get; set; }

            /// <summary>
            /// This is the resource path to the default validation error to show the user.
            /// </summary>
            public string ErrorMessage { get; set; }

            /// <summary>
            /// This value is used to track and identify the uievalidation error.
            /// </summary>
            public string Key
            {
                // Example: data item "Order" and property "Name" give "Order:Name". Two errors
                // with the same pair share one key.
                get { return string.Format("{0}:{1}", DataItemName, PropertyName); }
            }

            public UIValidationError(string dataItemName, string propertyName, string errorMessage)
            {
                DataItemName = dataItemName;
                PropertyName = propertyName;
                ErrorMessage = errorMessage;
            }

            public override string ToString()
            {
                return string.Format("DataItem: {0}, PropertyName: {1}, Error: {2}", DataItemName, PropertyName, ErrorMessage);
            }
        }

        public virtual int ValidationErrorCount
        {
            get { return Errors.Count + UIValidationErrorsCount; }
        }

        public int UIValidationErrorsCount
        {
            get { return _validationErrors.Count; }
        }

        public string UIValidationErrorUserMessages
        {
            get
            {
                var msg = new System.Text.StringBuilder();
                foreach (var err in _validationErrors.Values)
                {
                    // Only PropertyName appears, as one fixed English line per error, such as
                    // "Name has invalid entry.".
                    msg.AppendLine(string.Format("{0} has invalid entry.", err.PropertyName));
                }

                return msg.ToString();
            }
        }

        public string ErrorMessages
        {
            get
            {
                if (Errors.Count > 0)
                {
                    var msg = new System.Text.StringBuilder();
                    foreach (var err in Errors)
                    {
                        // One "key - message" line per column.
                        msg.AppendLine(err.Key + " - " + err.Value);
                    }
                    return msg.ToString();
                }
                return string.Empty;
            }
        }

        public void AddUIValidationError(UIValidationError e)
        {
            // Dictionary.Add throws ArgumentException when an error with the same key is already
            // stored. Both notifications below go through OnPropertyChanged, so adding an error
            // also sets DataChanged.
            _validationErrors.Add(e.Key, e);
            OnPropertyChanged("UIValidationErrorUserMessages");
            OnPropertyChanged("UIValidationErrorsCount");
        }

        public void ClearUIValidationError()
        {
            // The notifications are raised even when the store was already empty.
            _validationErrors.Clear();
            OnPropertyChanged("UIValidationErrorUserMessages");
            OnPropertyChanged("UIValidationErrorsCount");
        }

        public void RemoveUIValidationError(UIValidationError e)
        {
            // Removal matches by key only, so any instance with the same data item and property
            // name removes the stored one. A missing key is ignored.
            _validationErrors.Remove(e.Key);
            OnPropertyChanged("UIValidationErrorUserMessages");
            OnPropertyChanged("UIValidationErrorsCount");
        }

        private System.Windows.Input.ICommand _closeCommand;
        public System.Windows.Input.ICommand CloseCommand
        {
            get
            {
                // Created on first read and reused afterwards.
                if (_closeCommand == null)
                    _closeCommand = new RelayCommand(param => Close(), param => CanClose);
                return _closeCommand;
            }
        }

        public virtual void Close()
        {
            // DialogResultSubmit is set first, so handlers reacting to DialogResult already see
            // the final submit flag.
            DialogResultSubmit = false;
            DialogResult = true;
        }

        public bool CanClose
        {
            get { return true; }
        }

        private System.Windows.Input.ICommand _closeSubmitCommand;
        public System.Windows.Input.ICommand CloseSubmitCommand
        {
            get
            {
                if (_closeSubmitCommand == null)
                    _closeSubmitCommand = new RelayCommand(param => CloseSubmit(), param => CanCloseSubmit);
                return _closeSubmitCommand;
            }
        }

        public void CloseSubmit()
        {
            DialogResultSubmit = true;
            DialogResult = true;
        }

        public bool CanCloseSubmit
        {
            get { return true; }
        }

        /// <summary>
        /// Declared last but initialized before any constructor body runs, so the event accessors
        /// and OnPropertyChanged can use it at any time.
        /// </summary>
        private readonly WeakEventSource<PropertyChangedEventArgs> _propertyChangedEventSource = new WeakEventSource<PropertyChangedEventArgs>();
    }
}
