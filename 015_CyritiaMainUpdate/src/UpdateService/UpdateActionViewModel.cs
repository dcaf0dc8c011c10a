/*
 * Holds one row of the update action list: the UpdateTool action, whether it is checked to run,
 * its last result, and whether the user may toggle it. A row is built either fresh with an
 * explicit check or from stored integers, where a row with no result starts checked. A SelfUpdate
 * row is disabled by either constructor. Every setter raises a change notice only when the value
 * actually changes.
 */
using Cyritia.Main.Utility;

namespace Cyritia.Main.Update.UpdateService
{
    public class UpdateActionViewModel : ViewModelBase
    {
        public UpdateActionViewModel(UpdateTool.UpdateActions action, bool isChecked)
        {
            _action = action;
            _isChecked = isChecked;
            // SelfUpdate rows cannot be toggled, but they still keep the check state passed in.
            if (_action == UpdateTool.UpdateActions.SelfUpdate)
            {
                IsEnabled = false;
            }
        }
        /// <summary>
        /// Rebuilds a row from stored integers. A null result means the action has not run and
        /// starts checked; any result leaves it unchecked. Example: (action, null) is checked,
        /// while (action, 2) reads as Success and stays unchecked.
        /// </summary>
        public UpdateActionViewModel(int action, int? result)
        {
            _action = (UpdateTool.UpdateActions)action;
            _result = (URT_UpdateStepResultType?)result;
            if (_result == null)
            {
                _isChecked = true;
            }
            if (_action == UpdateTool.UpdateActions.SelfUpdate)
            {
                IsEnabled = false;
            }
        }

        private UpdateTool.UpdateActions _action;
        public UpdateTool.UpdateActions Action
        {
            get
            {
                return _action;
            }
            set
            {
                if (_action != value)
                {
                    _action = value;
                    OnPropertyChanged(nameof(Action));
                }
            }
        }
        private URT_UpdateStepResultType? _result;
        public URT_UpdateStepResultType? Result
        {
            get
            {
                return _result;
            }
            set
            {
                if (_result != value)
                {
                    _result = value;
                    OnPropertyChanged(nameof(Result));
                }
            }
        }
        private bool _isChecked = false;
        public bool IsChecked
        {
            get
            {
                return _isChecked;
            }
            set
            {
                if (_isChecked != value)
                {
                    _isChecked = value;
                    OnPropertyChanged(nameof(IsChecked));
                }
            }
        }

        private bool _completed = false;
        public bool Completed
        {
            get
            {
                return _completed;
            }
            set
            {
                if (_completed != value)
                {
                    _completed = value;
                    OnPropertyChanged(nameof(Completed));
                }
            }
        }
        private bool _isEnabled = true;
        public bool IsEnabled
        {
            get
            {
                return _isEnabled;
            }
            set
            {
                if (_isEnabled != value)
                {
                    _isEnabled = value;
                    OnPropertyChanged(nameof(IsEnabled));
                }
            }
        }
        public string Name
        {
            get
            {
                // Taken from the enum member name through DailyTaskViewModel.FormatString, so
                // renaming a member changes the label shown.
                return DailyTaskViewModel.FormatString(_action.ToString());
            }
        }

        /// <summary>
        /// Values 1 to 4 match the integers cast in the stored-result constructor, so renumbering
        /// them changes how saved results read.
        /// </summary>
        public enum URT_UpdateStepResultType
        {
            Ignored = 1,
            Success = 2,
            Warning = 3,
            Error = 4
        }
    }
}
