/*
 * Handles sign-in checks and the lookups that go with them through k2_lo_* stored procedures.
 * CheckLogin first fetches the user's hash parameters, hashes the password with them, and verifies
 * the result with k2_lo_check_login. When those parameters are not the defaults and the check
 * returned data, it hands the plain password to the user service so the stored password is written
 * again, unless the login is an impersonation. The authentication provider lookups read the same
 * procedure: the older method reads a single row, while GetAuthenticationConfiguration walks
 * tagged result tables. The remaining methods wrap a version lookup, a password strength check and
 * a maintenance run.
 */
using System;
using System.Data;
using System.Linq;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Authentication;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Server.Interfaces.Settings.Access;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server
{
    /// <summary>
    /// Definuje procesy pro přihlášení do systému Cyritia
    /// </summary>
    public class Logon : ILogon, IDatabaseAccesssProperty
    {
        #region Access
        private readonly IDatabaseAccess _databaseAccess;
        /// <summary>
        /// The user service that CheckLogin calls to write the password again after a successful
        /// check.
        /// </summary>
        private readonly IUser _userAccess;

        public IDatabaseAccess DatabaseAccess => _databaseAccess;

        public Logon(IDatabaseAccess databaseAccess,
            IUser userAccess)
        {
            _databaseAccess = databaseAccess;
            _userAccess = userAccess;
        }
        #endregion

        [MethodAccess(AOB_AccessObject.Language_User, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.Logon, ACL_AccessLevel.Read)]
        public DataSet CheckLogin(int OFF_Id, string USR_UserId, string password, bool remoteAccess)
        {
            // zjistíme parametry pro vytvoření hashe hesla
            DataSet dsHash = _databaseAccess.ExecuteDataSet("k2_usr_fetch_salt", "UserId", USR_UserId);

            // vytvoříme parametry
            HashCreationParameters parameters = new HashCreationParameters(dsHash);

            // The hash depends on the per-user parameters, so the same password gives different
            // hashes for users with different salts.
            string hashedPassword = Encryption.HashString(password, parameters);

            // A null DataSet is treated as a lost connection and raised as an
            // ApplicationException, which stops the method before the re-save step.
            DataSet response = _databaseAccess.ExecuteDataSet("k2_lo_check_login",
                "OFF_Id", OFF_Id,
                "USR_UserId", USR_UserId,
                "USR_Password", hashedPassword,
                "remoteAccess", remoteAccess
                ) ?? throw new ApplicationException("Could not connect to database.");

            // máme jiné hashovací parametry - musíme heslo uložit i s nimi
            if (parameters.IsUsingNonDefaultParameters() && !Util.DataSetEmpty(response))
            {
                // je to vrácení informace o profilu a informace ze systémové firmy
                bool impersonate = (bool)response.Tables[1].Rows[0]["impersonate"];

                // An impersonated login skips the password update, so the user's stored password
                // is left as it is.
                if (!impersonate)
                {
                    int USR_Id = (int)response.Tables[0].Rows[0]["USR_Id"];
                    // OFF_USR_Id_System from the system row is passed to UpdatePassword together
                    // with the user's own id.
                    int systemOFF_USR_Id = (int)response.Tables[1].Rows[0]["OFF_USR_Id_System"];
                    _userAccess.UpdatePassword(OFF_Id, USR_Id, systemOFF_USR_Id, remoteAccess, password);
                }
            }

            return response;
        }

        [MethodAccess(AOB_AccessObject.Language_User, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.Logon, ACL_AccessLevel.Read)]
        public DataSet CheckLoginWithExternalAuthentication(int OFF_Id, string USR_UserId, string WSE_Comment)
        {
            return _databaseAccess.ExecuteDataSet("k2_lo_check_login_with_external_authentication",
                "OFF_Id", OFF_Id,
                "USR_UserId", USR_UserId,
                "WSE_Comment", WSE_Comment
                );
        }

        [MethodAccess(AOB_AccessObject.Logon, ACL_AccessLevel.Read)]
        public string? GetOfficeVersion(int OFF_Id)
        {
            // A null result from the scalar becomes a null string.
            return Util.CheckForNullString(_databaseAccess.ExecuteScalar("k2_lo_get_office_version",
                "OFF_Id", OFF_Id));
        }

        [MethodAccess(AOB_AccessObject.Logon_GetAuthenticationProviders, ACL_AccessLevel.Read)]
        [Obsolete("Use GetAuthenticationConfiguration method instead. Keep this method to help Cloud customers to update without issues because of change of response type." +
            "If this method is removed, remember to also update ServerProxyCreator.")]
        public AuthenticationProvider GetAuthenticationProviders()
        {
            AuthenticationProvider authenticationProviders = AuthenticationProvider.None;

            DataSet ds = _databaseAccess.ExecuteDataSet("k2_lo_get_authentication_providers");

            DataRow row = ds.Tables[0].Rows[0];

            bool SYS_UseAzureAuthenticationProvider = (bool)row["SYS_UseAzureAuthenticationProvider"];

            if (SYS_UseAzureAuthenticationProvider)
            {
                authenticationProviders |= AuthenticationProvider.Microsoft;
            }

            bool SYS_UseCyritiaAuthenticationProvider = (bool)row["SYS_UseCyritiaAuthenticationProvider"];

            if (SYS_UseCyritiaAuthenticationProvider)
            {
                authenticationProviders |= AuthenticationProvider.Cyritia;
            }

            return authenticationProviders;
        }

        [MethodAccess(AOB_AccessObject.LogonForm, ACL_AccessLevel.Read)]
        public AuthenticationConfiguration GetAuthenticationConfiguration()
        {
            AuthenticationConfiguration response = new AuthenticationConfiguration();

            DataSet ds = _databaseAccess.ExecuteDataSet("k2_lo_get_authentication_providers");

            // Tables without rows are skipped. Each remaining table is identified by the Data
            // column of its first row, and tables with an unrecognised tag are ignored.
            foreach (DataTable dataTable in ds.Tables.Cast<DataTable>().Where(
                dt => dt.Rows.Count > 0))
            {
                DataRow row = dataTable.Rows.Cast<DataRow>().First();

                switch (Util.CheckForNullString(row["Data"]))
                {
                    case "AUTHPROVIDERS":

                        bool SYS_UseAzureAuthenticationProvider =
                            (bool)row["SYS_UseAzureAuthenticationProvider"];

                        if (SYS_UseAzureAuthenticationProvider)
                        {
                            // Provider bits are ORed into the response, so if two AUTHPROVIDERS
                            // tables arrive their flags add up.
                            response.AuthenticationProviders |= AuthenticationProvider.Microsoft;
                        }

                        bool SYS_UseCyritiaAuthenticationProvider =
                            (bool)row["SYS_UseCyritiaAuthenticationProvider"];

                        if (SYS_UseCyritiaAuthenticationProvider)
                        {
                            response.AuthenticationProviders |= AuthenticationProvider.Cyritia;
                        }

                        break;
                    case "AZURE":

                        // If more than one AZURE table arrives, the last one replaces the earlier
                        // configuration.
                        response.AzureConfiguration = new()
                        {
                            SYS_AzureAppRegistrationToken =
                            Util.CheckForNullString(row["SYS_AzureAppRegistrationToken"]),

                            SYS_AzureTenantId = Util.CheckForNullString(row["SYS_AzureTenantId"])
                        };
                        break;
                }
            }

            return response;
        }

        [MethodAccess(AOB_AccessObject.Common, ACL_AccessLevel.Read)]
        public bool IsStrongPassword(string password)
        {
            // The procedure's scalar result is turned into a bool by CheckForNullBool.
            return Util.CheckForNullBool(_databaseAccess.ExecuteScalar("k2_lo_is_strong_password",
                "password", password));
        }

        [MethodAccess(AOB_AccessObject.WebDatabaseMaintenance, ACL_AccessLevel.Read)]
        public bool PerformDBMaintenance(int OFF_Id)
        {
            // Runs k2_perform_db_maintenance with a 7200-second timeout and passes true for its
            // Quick parameter.
            return _databaseAccess.ExecuteNonQuery(new ExecuteSettings() 
                { TimeoutSeconds = 7200 }, "k2_perform_db_maintenance", "Quick", true);
        }
    }
}
