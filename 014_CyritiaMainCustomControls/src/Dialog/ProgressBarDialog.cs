/*
 * Implements IProgressBarDialog over a ProgressBarDialogViewModel that holds every bound value, so
 * most properties simply forward to it. The window is created lazily on the first Show and given
 * the view model as DataContext. Close or WindowClosed drops it again, so the next Show builds a
 * fresh window. Window operations go through ClientUtil.InvokeIfNeeded at DataBind priority.
 */
using Cyritia.Main.Common.ProgressBar;
using Cyritia.Main.CustomControls.Utils;
using System.Windows.Threading;

namespace Cyritia.Main.CustomControls.Dialog
{
    public class ProgressBarDialog : IProgressBarDialog
    {
        /// <summary>
        /// Created once per dialog and kept across windows; it receives this instance in its
        /// constructor.
        /// </summary>
        private readonly ProgressBarDialogViewModel _viewModel;
        private ProgressBarDialogWindow _window;

        public ProgressBarDialog()
        {
            _viewModel = new ProgressBarDialogViewModel(this);
        }

        public int MinValue
        {
            get => _viewModel.MinValue;
            set => _viewModel.MinValue = value;
        }

        public int MaxValue
        {
            get => _viewModel.MaxValue;
            set => _viewModel.MaxValue = value;
        }

        public int Value
        {
            get => _viewModel.Value;
            set => _viewModel.Value = value;
        }

        public int StepValue
        {
            get => _viewModel.StepValue;
            set => _viewModel.StepValue = value;
        }

        public string Caption
        {
            get => _viewModel.Caption;
            set => _viewModel.Caption = value;
        }

        public string Message
        {
            get => _viewModel.Message;
            set => _viewModel.Message = value;
        }

        public bool UserCancelEnabled
        {
            get => _viewModel.UserCancelEnabled;
            set => _viewModel.UserCancelEnabled = value;
        }

        public bool UserOkEnabled
        {
            get => _viewModel.UserOkEnabled;
            set => _viewModel.UserOkEnabled = value;
        }

        public bool UserCancelled => _viewModel.UserCancelled;

        /// <summary>
        /// Kept only on this object, not forwarded to the view model like the other settings.
        /// </summary>
        public bool ShowMessageWithNumbers { get; set; }

        public void SetValue(int value, int? maxValue = null)
        {
            _viewModel.SetValue(value, maxValue);
        }

        public void Show(bool blocking = false)
        {
            // Clears the cancel flag and result left from a previous run so each showing starts
            // fresh.
            _viewModel.UserCancelled = false;
            _viewModel.DialogResult = null;

            if (_window == null)
            {
                ClientUtil.InvokeIfNeeded(() =>
                                    {
                                        _window = new ProgressBarDialogWindow();
                                    }, DispatcherPriority.DataBind);

                ClientUtil.InvokeIfNeeded(() =>
                {
                    _window.DataContext = _viewModel;
                }, DispatcherPriority.DataBind);

            }

            if (blocking)
            {
                ClientUtil.InvokeIfNeeded(() =>
                {
                    _window.ShowDialog();
                }, DispatcherPriority.DataBind);
            }
            else
            {
                // Non-blocking mode returns to the caller, so AllowUIToUpdate is called after
                // showing and again after BringIntoView to let the window render before the
                // caller's work continues.
                ClientUtil.InvokeIfNeeded(() =>
                {
                    _window.Show();
                }, DispatcherPriority.DataBind);
                ClientUtil.AllowUIToUpdate();
                ClientUtil.InvokeIfNeeded(() =>
                {
                    _window.BringIntoView();
                }, DispatcherPriority.DataBind);
                ClientUtil.AllowUIToUpdate();
            }
        }

        /// <summary>
        /// Brings an open window to the front; topmost keeps it above other windows.
        /// </summary>
        public void Activate(bool topmost = false)
        {
            if (_window != null)
            {
                ClientUtil.InvokeIfNeeded(() =>
                {
                    _window.Topmost = topmost;
                    _window.Activate();
                }, DispatcherPriority.DataBind);
            }
        }

        public void Close()
        {
            if (_window != null)
            {
                ClientUtil.InvokeIfNeeded(() =>
                {
                    // The null-conditional covers the field having been cleared before the
                    // delegate runs.
                    _window?.Close();
                }, DispatcherPriority.DataBind);
                // Marks the run as completed normally before releasing the window reference.
                _viewModel.DialogResult = true;
                _window = null;
            }
        }

        /// <summary>
        /// Restores defaults: range 0 to 1 with step 1, value 0, empty caption and message, both
        /// buttons enabled, and no cancel flag or result.
        /// </summary>
        public void ResetValues()
        {
            MinValue = 0;
            Value = 0;
            MaxValue = 1;
            StepValue = 1;
            Caption = "";
            Message = "";
            UserCancelEnabled = true;
            UserOkEnabled = true;
            _viewModel.UserCancelled = false;
            _viewModel.DialogResult = null;
        }

        /// <summary>
        /// Forgets a window that closed on its own, leaving DialogResult null rather than true as
        /// Close does.
        /// </summary>
        public void WindowClosed()
        {
            _viewModel.DialogResult = null;
            _window = null;
        }
    }
}
