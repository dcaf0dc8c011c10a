/*
 * Declares login checking, reads of the office version and API signing key, password change, and
 * database maintenance for an office. The login check returns a DataSet rather than a bool.
 */
using System.Data;

namespace Cyritia.Main.ServerProxy.Interfaces
{
    public interface ILogon
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();
        DataSet CheckLogin(int OFF_Id, string USR_UserId, string USR_Password, bool remoteAccess);
        string GetOfficeVersion(int OFF_Id);
        string GetApiSigningKey();
        bool ChangePassword(int OFF_Id, int USR_Id, string OldPassword, string NewPassword);
        bool PerformDBMaintenance(int OFF_Id);
    }
}
