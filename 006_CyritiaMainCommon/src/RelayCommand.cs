/*
 * Wraps delegates as a WPF ICommand. Execute records the delegate's name as a breadcrumb around
 * the call. CanExecute and Execute both catch exceptions and write them to the console instead of
 * letting them propagate.
 */
using Cyritia.Main.Utility;
using System;
using System.Windows.Input;

namespace Cyritia.Main.Common
{
    public class RelayCommand : ICommand
    {
        readonly Action<object> _execute;
        readonly Predicate<object> _canExecute;
        readonly string _breadcrumbName;
        public object ThreadSafeImplementation { get; set; }

        public RelayCommand(Action<object> execute) : this(execute, null)
        {
        }

        public RelayCommand(Action<object> execute, Predicate<object> canExecute)
        {
            ArgumentNullException.ThrowIfNull(execute);
            _execute = execute;
            _canExecute = canExecute;

            // The name is computed once here and reused on every Execute.
            _breadcrumbName = UiThreadBreadcrumb.ExtractDelegateName(execute);
        }

        [System.Diagnostics.DebuggerStepThrough]
        public bool CanExecute(object parameter)
        {
            try
            {
                // With no predicate the command is always enabled; if the predicate throws,
                // control falls through and the method returns false.
                return _canExecute == null ? true : _canExecute(parameter);
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }

            return false;
        }

        public event EventHandler CanExecuteChanged
        {
            add { }
            remove { }
        }

        public void Execute(object parameter)
        {
            // The finally block records this command as last executed and clears the executing
            // marker even when the delegate throws.
            UiThreadBreadcrumb.SetExecutingCommand(_breadcrumbName);
            try
            {
                _execute(parameter);
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            finally
            {
                UiThreadBreadcrumb.SetLastExecutedCommand(_breadcrumbName);
                UiThreadBreadcrumb.ClearExecutingCommand();
            }
        }
    }
}
