// Stands in for the AsyncAwaitBestPractices.MVVM commands (IAsyncCommand, AsyncCommand, AsyncCommand<T>)
// of the AsyncAwaitBestPractices package, which NuGet does not serve here.
using System.Windows.Input;

namespace AsyncAwaitBestPractices.MVVM;

public interface IAsyncCommand : ICommand
{
    Task ExecuteAsync();

    void RaiseCanExecuteChanged();
}

public interface IAsyncCommand<in T> : ICommand
{
    Task ExecuteAsync(T parameter);

    void RaiseCanExecuteChanged();
}

/// <summary>
/// Command over an async delegate: ICommand.Execute starts it with SafeFireAndForget.
/// </summary>
public class AsyncCommand : IAsyncCommand
{
    private readonly Func<Task> _execute;
    private readonly Func<object?, bool> _canExecute;
    private readonly Action<Exception>? _onException;
    private readonly bool _continueOnCapturedContext;

    public AsyncCommand(Func<Task> execute, Func<object?, bool>? canExecute = null, Action<Exception>? onException = null, bool continueOnCapturedContext = false)
    {
        _execute = execute ?? throw new ArgumentNullException(nameof(execute));
        _canExecute = canExecute ?? (_ => true);
        _onException = onException;
        _continueOnCapturedContext = continueOnCapturedContext;
    }

    /// <summary>
    /// CanExecuteChanged is a plain event that keeps strong references to its handlers, unlike the
    /// library, whose commands raise it through a weak event manager.
    /// </summary>
    public event EventHandler? CanExecuteChanged;

    public bool CanExecute(object? parameter) => _canExecute(parameter);

    public Task ExecuteAsync() => _execute();

    public void Execute(object? parameter) => ExecuteAsync().SafeFireAndForget(_onException, _continueOnCapturedContext);

    public void RaiseCanExecuteChanged() => CanExecuteChanged?.Invoke(this, EventArgs.Empty);
}

/// <summary>
/// Command over an async delegate taking a parameter of type T.
/// </summary>
public class AsyncCommand<T> : IAsyncCommand<T>
{
    private readonly Func<T, Task> _execute;
    private readonly Func<object?, bool> _canExecute;
    private readonly Action<Exception>? _onException;
    private readonly bool _continueOnCapturedContext;

    public AsyncCommand(Func<T, Task> execute, Func<object?, bool>? canExecute = null, Action<Exception>? onException = null, bool continueOnCapturedContext = false)
    {
        _execute = execute ?? throw new ArgumentNullException(nameof(execute));
        _canExecute = canExecute ?? (_ => true);
        _onException = onException;
        _continueOnCapturedContext = continueOnCapturedContext;
    }

    public event EventHandler? CanExecuteChanged;

    public bool CanExecute(object? parameter) => _canExecute(parameter);

    public Task ExecuteAsync(T parameter) => _execute(parameter);

    /// <summary>
    /// A parameter that is not a T fails here with InvalidCastException from the cast, whereas the
    /// library's AsyncCommand&lt;T&gt; throws InvalidCommandParameterException.
    /// </summary>
    public void Execute(object? parameter) => ExecuteAsync((T)parameter!).SafeFireAndForget(_onException, _continueOnCapturedContext);

    public void RaiseCanExecuteChanged() => CanExecuteChanged?.Invoke(this, EventArgs.Empty);
}
