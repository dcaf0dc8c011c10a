/*
 * Carries one general log record (level, category, message, exception text and user id) and maps
 * it to an anonymous object whose short property names form the wire format that the provider
 * batches and serializes to JSON; the assembly, user, machine and session fields come from the
 * base class.
 */
using System;

namespace Cyritia.Main.Common.ApiLogger.InternalLogs
{
    internal sealed class LogEntry : LogEntryBase
    {
        // Client-set properties
        public DateTimeOffset Timestamp { get; set; }
        /// <summary>
        /// Level, Category and Message start as empty strings, so the payload holds no nulls for
        /// them unless a caller assigns null.
        /// </summary>
        public string Level { get; set; } = "";
        public string Category { get; set; } = "";
        public string Message { get; set; } = "";
        public string Exception { get; set; }
        public string InnerException { get; set; }
        public string UserId { get; set; }

        // Wire-format (minimally size'd abbreviated JSON properties) payload
        public override object ToPayload() => new
        {
            LT /* LogType       */ = "log",
            T /* Timestamp     */ = Timestamp,
            L /* Level         */ = Level,
            C /* Category      */ = Category,
            M /* Message       */ = this.Message,
            E /* Exception     */ = Exception,
            IE /* InnerException*/ = InnerException,
            A /* Assembly      */ = _assembly,
            V /* Version       */ = _version,
            DN /* DomainName   */ = _domainName,
            U /* UserName      */ = _userName,
            MN /* MachineName  */ = _machineName,
            SI /* SessionId    */ = SessionId,
            DB /* DEBUG        */ = _debug,
            UI /* UserId       */ = UserId
        };
    }
}
