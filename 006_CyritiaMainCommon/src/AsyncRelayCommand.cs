using AsyncAwaitBestPractices.MVVM;
using System;
using System.Threading.Tasks;

namespace Cyritia.Main.Common
{
    /// <summary>
    /// because of various incompatibilities between gridview and
    /// AsyncAwaitBestPractices.MVVM.AsyncCommand<T>
    /// </summary>
    public class AsyncRelayCommand : AsyncCommand
    {
        public object ThreadSafeImplementation { get; set; }  // just for historical reasons, because of changed namespace

        public AsyncRelayCommand(Func<Task> execute, Func<object, bool> canExecute = null) : base(execute, canExecute)
        {
        }
    }


    public class AsyncRelayCommand<T> : AsyncCommand<T>
    {
        public object ThreadSafeImplementation { get; set; }  // just for historical reasons, because of changed namespace

        public AsyncRelayCommand(Func<T, Task> execute, Func<object, bool> canExecute = null) : base(execute, canExecute)
        {
        }
    }
}
