/*
 * Turns ILogger calls into log entries and writes them to a shared channel, so logging never waits
 * on the destination of the entries. Log drops anything below the configured minimum level. It
 * builds an EdiLogEntry when the state is an EdiError, and a general LogEntry for any other state,
 * holding the formatted message, the exception text and the flattened inner messages. Every entry
 * carries the session id that _session reports at the moment of the call. BeginScope can replace
 * that id through the session.
 */
using System.Threading.Channels;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using Cyritia.Main.Common.ApiLogger.InternalLogs;
using Cyritia.Main.Common.ApiLogger.Logs;
using Cyritia.Main.Common.Authentication;
using Cyritia.Main.Model;
using Cyritia.Main.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;

namespace Cyritia.Main.Common.ApiLogger
{
    public sealed class CyritiaApiLogger : ILogger
    {
        private readonly string _category;
        private readonly Channel<LogEntryBase> _channel;
        private readonly ICyritiaApiLoggerOptions _options;
        private readonly ILoggerSession _session;

        internal CyritiaApiLogger(string category,
            Channel<LogEntryBase> channel, ICyritiaApiLoggerOptions options, ILoggerSession session)
        {
            _category = category;
            _channel = channel;
            _options = options;
            _session = session;
        }

        /// <summary>
        /// Only a scope state that enumerates string/object pairs containing the key "SessionId"
        /// with a string value does anything. The first such pair wins, and the disposable from the
        /// session override is returned. Every other state gives null. Example: BeginScope(new
        /// Dictionary&lt;string, object&gt; { ["SessionId"] = "abc" }) overrides the id with "abc".
        /// </summary>
        public IDisposable BeginScope<TState>(TState state)
        {
            var dict = state as IEnumerable<KeyValuePair<string, object>>;
            if (dict != null)
            {
                foreach (var kv in dict)
                {
                    if (kv.Key == "SessionId")
                    {
                        if (kv.Value is string sessionId)
                        {
                            return _session.OverrideSessionId(sessionId);
                        }
                    }
                }
            }
            return null;
        }

        public bool IsEnabled(LogLevel logLevel) => logLevel >= _options.MinimumLevel;

        public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception? exception, Func<TState, Exception, string> formatter)
        {
            if (!IsEnabled(logLevel)) return;

            switch (state)
            {
                // EDI errors take their category and message from the error itself, not from the
                // logger's category or the formatter.
                case EdiError ediError:
                    var ediLogEntry = new EdiLogEntry
                    {
                        Timestamp = DateTimeOffset.UtcNow,
                        Level = logLevel.ToString(),
                        Category = ediError.Category,
                        Message = ediError.Message,
                        Importing = ediError.Importing,
                        FileData = ediError.FileData,
                        FileName = ediError.FileName,
                        SessionId = _session.SessionId
                    };
                    // TryWrite does not block the caller; if the channel does not accept the entry
                    // it returns false and the entry is lost.
                    _channel.Writer.TryWrite(ediLogEntry);
                    break;
                default:
                    var entry = new InternalLogs.LogEntry
                    {
                        Timestamp = DateTimeOffset.UtcNow,
                        Level = logLevel.ToString(),
                        Category = _category,
                        Message = formatter(state, exception),
                        Exception = exception?.ToString(),
                        InnerException = GetInnerExceptions(exception),
                        UserId = _options?.CurrentUser?.USR_UserId ?? "",                        
                        SessionId = _session.SessionId
                    };

                    _channel.Writer.TryWrite(entry);
                    break;
            }
        }

        private static string? GetInnerExceptions(Exception? ex)
        {
            if (ex == null) return null;
            var allInner = GetInnerExceptionMessages(ex);
            return string.Join(Environment.NewLine, allInner);
        }

        /// <summary>
        /// The exception's own message is not included, only those beneath it. An
        /// AggregateException is flattened first, and each leaf adds its message and then its own
        /// inner chain. Example: an aggregate holding A (whose inner is B) and C yields A, B, C.
        /// Any other exception just walks its InnerException chain.
        /// </summary>
        private static List<string> GetInnerExceptionMessages(Exception e)
        {
            var innerExceptions = new List<string>();
            if (e is AggregateException ae)
            {
                foreach (var ex in ae.Flatten().InnerExceptions)
                {
                    innerExceptions.Add(ex.Message);
                    innerExceptions.AddRange(GetInnerExceptionMessages(ex));
                }
            }
            else if (e.InnerException != null)
            {
                innerExceptions.Add(e.InnerException.Message);
                innerExceptions.AddRange(GetInnerExceptionMessages(e.InnerException));
            }
            return innerExceptions;
        }
    }
}
