/*
 * Holds the bindable state of a progress dialog: range, current and displayed value, caption,
 * message and button availability. Callers advance progress through SetValue or IncreaseValue. The
 * Value setter updates DisplayValue only at step multiples and raises the Value notification only
 * once MaxValue is reached. The OK and Cancel commands decide availability from whether Value
 * equals MaxValue. Both commands end in Close, and Cancel first records UserCancelled.
 */
using System.Windows;
using System.Windows.Input;

using Cyritia.Main.Common;
using Cyritia.Main.Common.ViewModel;
using Cyritia.Main.Common.ProgressBar;
using Cyritia.Main.CustomControls.Utils;

namespace Cyritia.Main.CustomControls.Dialog
{
    public class ProgressBarDialogViewModel : ViewModelBase
    {
        /// <summary>
        /// Fixed for the view model's lifetime; the window reads it through Caller when it closes.
        /// </summary>
        private readonly IProgressBarDialog _caller;
        public IProgressBarDialog Caller { get { return _caller;} }

        public ProgressBarDialogViewModel(IProgressBarDialog caller)
        {
            _caller = caller;
        }

        private int _minValue = 0;
        public int MinValue
        {
            get { return _minValue; }
            set
            {
                if (_minValue != value)
                {
                    _minValue = value;
                    OnPropertyChanged("MinValue");
                }
            }
        }

        /// <summary>
        /// Starts at 1 so that, with Value at 0, OK starts unavailable and Cancel available.
        /// </summary>
        private int _maxValue = 1;
        public int MaxValue
        { 
            get { return _maxValue; }
            set
            {
                if (_maxValue != value)
                {
                    _maxValue = value;
                    OnPropertyChanged("MaxValue");
                }
            }
        }

        private int _value = 0;
        public int Value
        { 
            get { return _value; }
            set
            {
                if (_value != value)
                {
                    _value = value;

                    // DisplayValue follows Value only at 0 or 1, at either end of the range, and
                    // on multiples of StepValue, which limits update notifications. With MaxValue
                    // 100 and StepValue 10, setting 37 leaves DisplayValue at its last step, while
                    // 40 and 100 update it. StepValue must not be 0 when the modulo test is
                    // reached.
                    if ((value <=1) || (value == MinValue) || (value == MaxValue) || (value % StepValue == 0 ))
                        DisplayValue = value;
                }

                // Runs even when the value is unchanged. The Value notification, and any binding
                // on Value, fires only once progress reaches or passes MaxValue.
                if (value >= MaxValue)
                {
                    OnPropertyChanged("Value");
                    ClientUtil.AllowUIToUpdate();
                }
            }
        }
        
        private int _displayValue = 1;
        public int DisplayValue
        { 
            get { return _displayValue; }
            set
            {
                if (_displayValue != value)
                {
                    _displayValue = value;
                    OnPropertyChanged("DisplayValue");
                }
            }
        }

        private int _stepValue = 1;
        public int StepValue
        { 
            get { return _stepValue; }
            set
            {
                if (_stepValue != value)
                {
                    _stepValue = value;
                    OnPropertyChanged("StepValue");
                }
            }
        }


        private string _caption = "";
        public string Caption
        { 
            get { return _caption; }
            set
            {
                if (_caption != value)
                {
                    _caption = value;
                    OnPropertyChanged("Caption");
                    // Title and HasCaption are both computed from _caption, so their notifications
                    // go out with Caption's.
                    OnPropertyChanged("Title");
                    OnPropertyChanged("HasCaption");
                }
            }
        }

        public string Title
        {
            get { return _caption; }
        }

        private string _message = "";
        public string Message
        { 
            get { return _message; }
            set
            {
                if (_message != value)
                {
                    _message = value;
                    OnPropertyChanged("Message");
                    OnPropertyChanged("HasMessage");
                }
            }
        }

        public bool HasCaption
        { 
            get { return !string.IsNullOrEmpty(Caption); }
        }
        
        public bool HasMessage
        { 
            get { return !string.IsNullOrEmpty(Message); }
        }

        private bool _userOkEnabled = true;
        public bool UserOkEnabled
        { 
            get { return _userOkEnabled; }
            set
            {
                if (_userOkEnabled != value)
                {
                    _userOkEnabled = value;
                    OnPropertyChanged("UserOkEnabled");
                }
            }
        }
        
        private bool _userCancelEnabled = true;
        public bool UserCancelEnabled
        { 
            get { return _userCancelEnabled; }
            set
            {
                if (_userCancelEnabled != value)
                {
                    _userCancelEnabled = value;
                    OnPropertyChanged("UserCancelEnabled");
                }
            }
        }

        public bool UserCancelled
        {
            get;
            set;
        }

        public void SetValue(int value, int? maxValue = null)
        {
            // MaxValue is updated first so the Value setter compares against the new maximum; a
            // null maxValue keeps the current one. For example, SetValue(5, 5) from a maximum of 1
            // sets MaxValue to 5, then Value to 5, which reaches it.
            this.MaxValue = maxValue ?? MaxValue;
            this.Value = value;
        }


        public void IncreaseValue(int steps = 1)
        {
            Value = Value + steps;
        }

        #region Command

        private ICommand _okCommand;
        public ICommand OkCommand
        {
            get
            {
                if (_okCommand == null)
                {
                    // Created once, on first access. OK is available only when Value equals
                    // MaxValue exactly, so a Value above MaxValue does not count.
                    _okCommand = new RelayCommand(param => OkClose(param), delegate { return Value == MaxValue; });
                }
                return _okCommand;
            }
        }
        private void OkClose(object param)
        {
            Close();
        }

        private ICommand _cancelCommand;
        public ICommand CancelCommand
        {
            get
            {
                if (_cancelCommand == null)
                {
                    // Cancel is available while UserCancelEnabled is true and Value differs from
                    // MaxValue, so OK and Cancel are never both available.
                    _cancelCommand = new RelayCommand(param => Cancel(), delegate { return (UserCancelEnabled && !(Value == MaxValue)); });
                }
                return _cancelCommand;
            }
        }

        public void Cancel()
        {
            // The flag is set before Close so it is already true once closing begins.
            UserCancelled = true;
            Close();
        }
        #endregion
    }
}
