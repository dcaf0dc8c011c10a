/*
 * Contract for adding a log line, optionally flagged as an error with a message.
 */
namespace Cyritia.Main.Utility
{
    public interface ILog
    {
        void AddLog(string text, bool error = false, string errorMessage = null);
    }
}
