/*
 * Handles changing and checking a password for a CRE_Id. ChangePassword hashes the new password
 * with new parameters and stores the hash together with its algorithm, iterations and salt.
 * MatchOldPassword reads the stored hash parameters through Web.Login.Login, hashes the candidate
 * with them, and asks the database whether it matches.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Web.Customer;
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Server.Web.Customer;

public class Login(IDatabaseAccess databaseAccess) : ILogin, IDatabaseAccesssProperty
{
    private readonly IDatabaseAccess _databaseAccess = databaseAccess;

    public IDatabaseAccess DatabaseAccess => _databaseAccess;

    [MethodAccess(AOB_AccessObject.WebOrder, ACL_AccessLevel.Customer)]
    public bool ChangePassword(int OFF_Id, int CUS_Id, int CRE_Id, string NewPassword)
    {
        // The same pars supplies the hash and the stored algorithm, iterations and salt, so the
        // stored values describe exactly how this hash was made.
        HashCreationParameters pars = new();
        NewPassword = Encryption.HashString(NewPassword, pars);

        return _databaseAccess.ExecuteNonQuery("k2_inetc_lo_change_password",
               "OFF_Id", OFF_Id,
               "CUS_Id", CUS_Id,
               "CRE_Id", CRE_Id,
               "NewPassword", NewPassword,
               "HashAlgorithmName", pars.GetAlgorithmOid(),
               "HashIterations", pars.Iterations,
               "Salt", pars.Salt);
    }

    [MethodAccess(AOB_AccessObject.WebOrder, ACL_AccessLevel.Customer)]
    public bool MatchOldPassword(int OFF_Id, int CUS_Id, int CRE_Id, string OldPassword)
    {
        // A null or empty candidate returns false without any database call.
        if (string.IsNullOrEmpty(OldPassword)) return false;

        // Builds a Web.Login.Login over the same accessor to read the salt row for CRE_Id.
        // HashCreationParameters is built from that DataSet so the candidate is hashed the way the
        // stored password was.
        Web.Login.Login loginClass = new(_databaseAccess, this);
        DataSet ds = loginClass.FetchSaltFromCRE_Id(OFF_Id, CRE_Id);
        HashCreationParameters pars = new(ds);
        if (!Util.DataSetEmpty(ds))
        {
            OldPassword = Encryption.HashString(OldPassword, pars);
        }

        // Returns true only when the procedure's scalar, converted to an int, is above zero.
        return Util.CheckForNullInteger(
                _databaseAccess.ExecuteScalar("k2_inetc_lo_match_password",
                        "OFF_Id", OFF_Id,
                        "CUS_Id", CUS_Id,
                        "CRE_Id", CRE_Id,
                        "OldPassword", OldPassword)) > 0;
    }
}
