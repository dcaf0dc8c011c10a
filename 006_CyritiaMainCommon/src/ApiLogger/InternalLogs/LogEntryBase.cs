/*
 * Base for queued log records: each subclass builds its own payload, while the static fields read
 * assembly name, version, user, domain and machine once and share them across all entries.
 */
using System;
using System.Reflection;

namespace Cyritia.Main.Common.ApiLogger.InternalLogs
{
    internal abstract class LogEntryBase
    {
        public abstract object ToPayload();
        public string SessionId { get; set; }

        /// <summary>
        /// Uses the executing assembly when the entry assembly is null.
        /// </summary>
        protected static readonly string _assembly =
            (Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly()).GetName().Name;

        protected static readonly string _version = Utility.Util.Version;
        protected static readonly string _domainName = Environment.UserDomainName;
        protected static readonly string _userName = Environment.UserName;
        protected static readonly string _machineName = Environment.MachineName;

        protected static readonly bool _debug = false;
    }
}
