/*
 * Handles terminal sign-in for an office. CheckLogin fetches the user's stored hash parameters,
 * hashes the supplied password with them and asks the database for a match. UpdatePassword stores
 * a new hash made with default parameters. When a match used non-default parameters and the office
 * logs terminals on as a hub, CheckLogin hashes the password again through UpdatePassword.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Registers.Customers;
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Server.Registers.Customers
{
    public class Terminal : ITerminal, IDatabaseAccesssProperty
    {
        private readonly IDatabaseAccess _databaseAccess;
        public IDatabaseAccess DatabaseAccess => _databaseAccess;
        public Terminal(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        [MethodAccess(Tables.AOB_AccessObject.Access, Tables.ACL_AccessLevel.Access)]
        public DataSet CheckLogin(int OFF_Id, string Username, string Password)
        {
            // The salt lookup must come first, because the hash sent for checking has to be built
            // with the same parameters that produced the stored one.
            var saltDs = _databaseAccess.ExecuteDataSet("k2_ter_fetch_salt",
                ["OFF_Id", OFF_Id, "Username", Username]);

            var hpc = new HashCreationParameters(saltDs);
            var hashedPassword = Encryption.HashString(Password, hpc);

            var ds = _databaseAccess.ExecuteDataSet("k2_ter_check_login",
                ["OFF_Id", OFF_Id, "Username", Username, "HashedPassword", hashedPassword]);

            // The rehash runs only after a successful match. An empty result, or a match that
            // already used default parameters, returns the DataSet without changes.
            if (hpc.IsUsingNonDefaultParameters() && !Util.DataSetEmpty(ds))
            {
                var logonAsHub = (bool)ds.Tables[0].Rows[0]["OFF_TerminalLogonAsHub"];

                if (logonAsHub)
                {
                    var hubId = (int)ds.Tables[0].Rows[0]["Id"]; //In this case id is the id of the user hub being used for terminal login
                    // The bool from UpdatePassword is ignored, and the login DataSet is returned
                    // as fetched.
                    UpdatePassword(OFF_Id, hubId, Password);
                }
            }
            return ds;
        }

        [MethodAccess(Tables.AOB_AccessObject.Terminal, Tables.ACL_AccessLevel.Change)]
        public bool UpdatePassword(int OFF_Id, int HUB_Id, string newPassword)
        {
            var hpc = new HashCreationParameters();
            var hashedNewPassword = Encryption.HashString(newPassword, hpc);

            // The algorithm OID, iteration count and salt from hpc are stored alongside the hash,
            // so a later CheckLogin can rebuild the same hash.
            _databaseAccess.ExecuteNonQuery("k2_ter_update_password",
                ["OFF_Id", OFF_Id, "HUB_Id", HUB_Id, "NewPassword", hashedNewPassword, "HashAlgorithmName", hpc.GetAlgorithmOid(), "HashIterations", hpc.Iterations, "Salt", hpc.Salt]);

            // Reports true whatever ExecuteNonQuery returned.
            return true;
        }

        [MethodAccess(Tables.AOB_AccessObject.Access, Tables.ACL_AccessLevel.Access)]
        public DataSet GetLoginSettings(int OFF_Id, string username)
        {
            return _databaseAccess.ExecuteDataSet("k2_ter_get_login_settings",
                ["OFF_Id", _databaseAccess.NullIfZeroOrEmpty(OFF_Id), "Username", username]);
        }
    }
}
