/*
 * Exposes a SessionId and a way to override it that returns an IDisposable.
 */
using System;

using SkiaSharp;

namespace Cyritia.Main.Utility
{
    public interface ILoggerSession
    {
        string SessionId { get; }

        IDisposable OverrideSessionId(string sessionId);
    }
}
