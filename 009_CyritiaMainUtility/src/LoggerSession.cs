/*
 * Provides a logging session id: each instance has a random default, and callers can override it
 * for the current async flow. The override lives in a static AsyncLocal, so it applies to every
 * LoggerSession instance within that flow, and the disposable scope restores the previous value.
 */
using System;
using System.Threading;

namespace Cyritia.Main.Utility;

public class LoggerSession : ILoggerSession
{
    #region Fields & memebers

    private static readonly AsyncLocal<string?> _scopedSessionId = new();
    /// <summary>
    /// The first 12 of the 32 hex digits of a "N"-formatted GUID, fixed for this instance's
    /// lifetime.
    /// </summary>
    private readonly string _defaultSessionId = Guid.NewGuid().ToString("N").Substring(0, 12);

    #endregion Fields & memebers

    #region Public Properties

    /// <inheritdoc />
    public string SessionId => _scopedSessionId.Value ?? _defaultSessionId;

    #endregion Public Properties

    #region Public Methods

    /// <inheritdoc />
    public IDisposable OverrideSessionId(string sessionId)
    {
        // The previous value is captured so nested overrides unwind correctly, provided the scopes
        // are disposed in reverse order.
        var previous = _scopedSessionId.Value;
        // AsyncLocal flows this value into async calls started afterward; changes made inside
        // those calls do not flow back to the caller.
        _scopedSessionId.Value = sessionId;

        return new SessionScope(previous);
    }

    #endregion Public Methods

    #region Nested Types

    private sealed class SessionScope : IDisposable
    {
        private readonly string? _previous;

        public SessionScope(string? previous) => _previous = previous;

        /// <summary>
        /// Restores the saved value, which may be null and so makes SessionId fall back to the
        /// instance default.
        /// </summary>
        public void Dispose() => _scopedSessionId.Value = _previous;
    }

    #endregion Nested Types
}
