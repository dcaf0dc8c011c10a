using System;

namespace Cyritia.Main.Common.ApiLogger.InternalLogs
{
    /// <summary>
    /// An EDI feed error entry; it is sent in the same batches as ordinary log entries, told apart
    /// by LT "edilog".
    /// </summary>
    internal sealed class EdiLogEntry : LogEntryBase
    {
        // Client-set properties
        public DateTimeOffset Timestamp { get; set; }
        public string Level { get; set; } = "";
        public string Category { get; set; } = "";
        public string Message { get; set; } = "";
        public bool? Importing { get; set; }
        public string FileName { get; set; }

        /// <summary>
        /// Base64 encoded content of the feed in question.
        /// </summary>
        public string FileData { get; set; }

        // Wire-format (minimally size'd abbreviated JSON properties) payload
        public override object ToPayload() => new
        {
            LT /* LogType       */ = "edilog",
            T /* Timestamp     */ = Timestamp,
            L /* Level         */ = Level,
            C /* Category      */ = Category,
            M /* Message       */ = this.Message,
            I /* Importing     */ = Importing,
            F /* FileName      */ = FileName,
            FC /* FileData     */ = FileData,
            A /* Assembly      */ = _assembly,
            V /* Version       */ = _version,
            D /* DomainName    */ = _domainName,
            U /* UserName      */ = _userName,
            MN /* MachineName  */ = _machineName,
            SI /* SessionId    */ = SessionId,
            DB /* DEBUG        */ = _debug
        };
    }
}
