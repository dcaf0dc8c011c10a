// Stands in for the AsyncAwaitBestPractices package (SafeFireAndForget), which NuGet does not serve here.
namespace AsyncAwaitBestPractices;

public static class SafeFireAndForgetExtensions
{
    /// <summary>
    /// Runs the task without awaiting it; an exception it throws goes to onException instead of
    /// being lost or crashing the caller.
    /// </summary>
    public static async void SafeFireAndForget(this Task task, Action<Exception>? onException = null, bool continueOnCapturedContext = false)
    {
        try
        {
            await task.ConfigureAwait(continueOnCapturedContext);
        }
        catch (Exception ex) when (onException != null)
        {
            onException(ex);
        }
    }
}
