/*
 * Replaces a bound command with a ThreadSafeICommandWrapper that forwards CanExecute and Execute
 * to it, but raises CanExecuteChanged from CommandManager.RequerySuggested. For RelayCommand,
 * AsyncRelayCommand and matching generic async commands, the wrapper is stored in the command's
 * ThreadSafeImplementation, so later bindings reuse one instance. Null values, existing wrappers
 * and non-commands pass through unchanged.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Input;
using Cyritia.Main.Common;
using Cyritia.Main.CustomControls.Utils;
using Cyritia.Main.Common.Signature;
using Cyritia.Main.Utility;
using System.Windows;

namespace Cyritia.Main.CustomControls.Converters
{
    public class ICommandToSafeICommandConverter : IValueConverter
    {
        #region IValueConverter implementation
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
                return value;

            // An existing wrapper is returned as is, so applying the converter twice does not wrap
            // a wrapper.
            if (value is ThreadSafeICommandWrapper)
                return value;

            var relayCommand = value as RelayCommand;
            if (relayCommand != null)
            {
                ThreadSafeICommandWrapper wrapper = relayCommand.ThreadSafeImplementation as ThreadSafeICommandWrapper;
                if (wrapper != null) // if wrapper has been already constructed use that as safe command
                    return wrapper;

                // Caching the wrapper on the command makes every later binding to this
                // RelayCommand share the same instance.
                relayCommand.ThreadSafeImplementation = new ThreadSafeICommandWrapper(relayCommand);
                return relayCommand.ThreadSafeImplementation;
            }

            var asyncCommand = value as AsyncRelayCommand;
            if (asyncCommand != null)
            {
                ThreadSafeICommandWrapper wrapper = asyncCommand.ThreadSafeImplementation as ThreadSafeICommandWrapper;
                if (wrapper != null)
                    return wrapper;

                asyncCommand.ThreadSafeImplementation = new ThreadSafeICommandWrapper(asyncCommand);
                return asyncCommand.ThreadSafeImplementation;
            }

            // Generic async commands are matched by their open generic definition through
            // ObservableCollectionToSafeCollection.IsSubclassOfRawGeneric. Their cached wrapper is
            // read and written by the name "ThreadSafeImplementation", so that string must match
            // the property's name.
            if (value.GetType().IsGenericType && ObservableCollectionToSafeCollection.IsSubclassOfRawGeneric(typeof(AsyncRelayCommand<>).GetGenericTypeDefinition(), value.GetType().GetGenericTypeDefinition()))
            {
                ThreadSafeICommandWrapper wrapper = ReflectionUtil.GetObjectData(value, "ThreadSafeImplementation", false) as ThreadSafeICommandWrapper;
                if (wrapper != null)
                    return wrapper;
                wrapper = new ThreadSafeICommandWrapper(value as ICommand);
                ReflectionUtil.SetObjectData(value, "ThreadSafeImplementation", false, wrapper);
                return wrapper;
            }

            var command = value as ICommand;
            // Any other ICommand gets a new wrapper on each conversion, and nothing is cached.
            if (command != null)
                return new ThreadSafeICommandWrapper(command);

            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
        #endregion

        public class ThreadSafeICommandWrapper : ICommand
        {
            private readonly ICommand _source;

            public ThreadSafeICommandWrapper(ICommand source)
            {
                _source = source;
            }

            /// <summary>
            /// Listeners subscribe to CommandManager.RequerySuggested instead of the source's own
            /// CanExecuteChanged, so they re-query whenever WPF suggests it, such as after input or
            /// focus changes.
            /// </summary>
            public event EventHandler CanExecuteChanged
            {
              add { CommandManager.RequerySuggested += value; }
              remove { CommandManager.RequerySuggested -= value; }
            }

            public bool CanExecute(object parameter)
            {
                // A null source reports that the command cannot run, and Execute then does
                // nothing.
                return _source?.CanExecute(parameter) ?? false;
            }

            public void Execute(object parameter)
            {
                _source?.Execute(parameter);
            }
        }
    }
}
