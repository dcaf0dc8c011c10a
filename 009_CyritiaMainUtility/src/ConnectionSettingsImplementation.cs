/*
 * Holds settable connection values behind IConnectionSettings, and can hand out a copy of itself.
 */
namespace Cyritia.Main.Utility
{
    /// <summary>
    /// The IConnectionSettings that ConnectionSettingsLoader fills.
    /// </summary>
    public class ConnectionSettingsImplementation : IConnectionSettings
    {
        public string ConnectionString { get; set; }

        public string RemoteServer { get; set; }

        public int? RemoteServerTestInstance { get; set; }

        public bool LocalCall { get; set; }

        public string DatabaseNameFromConnectionString { get; set; }

        public bool IgnoreReadOnly { get; set; }

        /// <summary>
        /// It has no setter and no initializer, so it reads false on every instance, copies
        /// included.
        /// </summary>
        public bool CloudConnectionString { get; }

        /// <summary>
        /// MemberwiseClone makes a shallow copy, which is enough here because every member is a
        /// string, int, int? or bool.
        /// </summary>
        public IConnectionSettings Copy() => (IConnectionSettings)MemberwiseClone();
    }
}
