/*
 * Database connection settings: the connection string, the database name taken from it, a remote
 * server and test instance, and local-call and read-only flags. Every member is settable except
 * CloudConnectionString. Copy returns another IConnectionSettings.
 */
namespace Cyritia.Main.Utility
{
    public interface IConnectionSettings
    {
        string ConnectionString { get; set; }

        string RemoteServer { get; set; }

        int? RemoteServerTestInstance { get; set; }

        bool LocalCall { get; set; }

        string DatabaseNameFromConnectionString { get; set; }

        bool IgnoreReadOnly { get; set; }

        bool CloudConnectionString { get; }

        IConnectionSettings Copy();
    }
}
