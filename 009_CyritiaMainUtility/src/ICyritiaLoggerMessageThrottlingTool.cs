/*
 * Contract with one query, IsThisMessageThrottled, that returns a bool.
 */
namespace Cyritia.Main.Utility
{
    public interface ICyritiaLoggerMessageThrottlingTool
    {
        bool IsThisMessageThrottled();
    }
}
