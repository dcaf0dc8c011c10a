/*
 * Logging contract with error, warning, information and debug levels. One LogDebug overload takes
 * a Func that returns the message.
 */
using System;

using NodaTime;

namespace Cyritia.Main.Utility
{
    public interface ICyritiaLogger
    {
        void LogError(Exception e, string message = "");

        void LogWarning(string message);

        void LogWarning(Exception e, string message);

        void LogInformation(string message);

        void LogDebug(string message);

        void LogDebug(Func<string> messageFactory);
    }
}
