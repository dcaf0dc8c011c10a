/*
 * Checks web logins against salted password hashes and handles password-reset tokens. CheckLogin
 * loads every salt record for the user, hashes the supplied password once per distinct salt, and
 * merges the login rows that come back. After each attempt it may pass the plain password to the
 * customer login service's ChangePassword. The token methods create, validate and consume reset
 * tokens. ChangePasswordWithToken hashes the new password with freshly built parameters and stores
 * the algorithm, the iterations and the salt alongside the hash.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Web.Login;
using Cyritia.Main.Utility;
using System.Diagnostics.CodeAnalysis;

namespace Cyritia.Main.Server.Web.Login
{
    public class Login : ILogin, IDatabaseAccesssProperty
    {
        private readonly IDatabaseAccess _databaseAccess;
        /// <summary>
        /// Used only by UpdatePasswordHashIfNeeded, to call ChangePassword.
        /// </summary>
        private readonly Cyritia.Main.Server.Interfaces.Web.Customer.ILogin _customerLoginService;

        public IDatabaseAccess DatabaseAccess
        {
            get { return _databaseAccess; }
        }

        public Login(IDatabaseAccess databaseAccess, Cyritia.Main.Server.Interfaces.Web.Customer.ILogin customerLoginService)
        {
            _databaseAccess = databaseAccess;
            _customerLoginService = customerLoginService;
        }

        [MethodAccess(AOB_AccessObject.Default, ACL_AccessLevel.Read)]
        public DataSet CheckLogin(int OFF_Id, string Application, string UserName, string Password)
        {
            DataSet dsSalt = FetchSalt(OFF_Id, Application, UserName) ;

            // When there are no salt rows, the check ends with null before any login query runs.
            if (Util.DataSetEmpty(dsSalt))
                return null;

            // By itself, ReadOnlyMemory<byte> equality compares memory regions, not bytes, so the
            // content comparer is what lets two rows with equal salts be recognised. Example:
            // three rows where two share the same salt bytes lead to two hash-and-check calls.
            HashSet<ReadOnlyMemory<byte>> uniqueSalts = new HashSet<ReadOnlyMemory<byte>>(new ReadOnlyMemoryByteComparer());
            DataSet dsLogin = null;

            foreach (DataRow row in dsSalt.Tables[0].Rows)
            {
                var hashCreationParameters = new HashCreationParameters(row);

                if (!uniqueSalts.Add(hashCreationParameters.Salt))
                    continue;

                string hashedPassword = GetHashedPassword(Password, hashCreationParameters, dsSalt);

                DataSet currentLoginResult = _databaseAccess.ExecuteDataSet("k2_inet_lo_check_login",
                    "OFF_Id", OFF_Id,
                    "Application", Application,
                    "UserName", UserName,
                    "Password", hashedPassword);

                // A null result is skipped. The first non-null result is copied, so later Merge
                // calls never change the DataSet the procedure returned.
                if (currentLoginResult != null)
                {
                    if (dsLogin != null)
                        dsLogin.Merge(currentLoginResult);
                    else
                        dsLogin = currentLoginResult.Copy();
                }
                
                // Runs on every pass with the accumulated dsLogin, so it reads the first row
                // merged so far, which can come from an earlier salt.
                UpdatePasswordHashIfNeeded(OFF_Id, Application, Password, hashCreationParameters, dsLogin);
            }

            return dsLogin;
        }

        private static string GetHashedPassword(string Password, HashCreationParameters hashCreationParameters, DataSet dsSalt)
        {
            // The case choice is made from the whole salt DataSet, not from the current row;
            // ToLower uses the current culture.
            return Encryption.IsPasswordLegacyCaseInsensitive(dsSalt)
                ? Encryption.HashString(Password.ToLower(), hashCreationParameters)
                : Encryption.HashString(Password, hashCreationParameters);
        }

        private void UpdatePasswordHashIfNeeded(int OFF_Id, string Application, string Password, HashCreationParameters hashCreationParameters, DataSet ds)
        {
            if (Util.DataSetEmpty(ds))
                return;

            // The direct casts here and below require IsLockedOut, CUS_Id and CRE_Id to hold
            // non-null bool and int values; a DBNull throws InvalidCastException.
            bool locked = (bool)ds.Tables[0].Rows[0]["IsLockedOut"];

            // All three conditions must hold: the account is not locked, the hash parameters are
            // non-default, and the application name is exactly Home (case-sensitive).
            if (!locked && hashCreationParameters.IsUsingNonDefaultParameters() == true && Application == "Home")
            {
                int CUS_Id = (int)ds.Tables[0].Rows[0]["CUS_Id"];
                int CRE_Id = (int)ds.Tables[0].Rows[0]["CRE_Id"];

                _customerLoginService.ChangePassword(OFF_Id, CUS_Id, CRE_Id, Password);
            }
        }

        [MethodAccess(AOB_AccessObject.Default, ACL_AccessLevel.Read)]
        public DataSet GetExtraMenus(int IOS_Id, int OFF_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_inet_get_extra_menus",
                "OFF_Id", OFF_Id,
                "IOS_Id", IOS_Id);
        }

        [MethodAccess(AOB_AccessObject.Default, ACL_AccessLevel.Read)]
        public DataSet GetChangePasswordToken(int OFF_Id, string CPT_Application, string emailAddress)
        {
            return _databaseAccess.ExecuteDataSet("k2_cpt_create_token",
                "OFF_Id", OFF_Id,
                "CPT_Application", CPT_Application,
                "CPT_EmailAddress", emailAddress);
        }

        [MethodAccess(AOB_AccessObject.Default, ACL_AccessLevel.Read)]
        public bool ValidatePasswordToken(int OFF_Id, string CPT_Application, System.Guid guid)
        {
            // The scalar is unboxed straight to int, so the procedure must return a non-null int;
            // any nonzero value counts as valid.
            return Convert.ToBoolean((int)_databaseAccess.ExecuteScalar("k2_cpt_validate_token",
                "OFF_Id", OFF_Id,
                "CPT_Application", CPT_Application,
                "CPT_Guid", guid));
        }

        /// <summary>
        /// Also called by CheckLogin. It carries the ePerson Write access tag instead of the
        /// Default Read tag used by the other methods.
        /// </summary>
        [MethodAccess(AOB_AccessObject.ePerson, ACL_AccessLevel.Write)]
        public DataSet FetchSalt(int OFF_Id, string Application, string EmailAddress)
        {
            return _databaseAccess.ExecuteDataSet("k2_inet_fetch_salt",
                "OFF_Id", OFF_Id,
                "Application", Application,
                "EmailAddress", EmailAddress);
        }

        [MethodAccess(AOB_AccessObject.Default, ACL_AccessLevel.Read)]
        public string ChangePasswordWithToken(int OFF_Id, string CPT_Application, System.Guid guid, string newPassword)
        {
            // The parameterless instance supplies the hash settings, and the same instance
            // provides the stored algorithm OID, iteration count and salt, so the hash and its
            // metadata come from one source.
            var hashCreationParameters = new HashCreationParameters();

            string hashedPassword = Encryption.HashString(newPassword, hashCreationParameters);
            // A null scalar gives null here, because casting null to string does not throw.
            return (string)_databaseAccess.ExecuteScalar("k2_cpt_update_password",
                "OFF_Id", OFF_Id,
                "CPT_Application", CPT_Application,
                "CPT_Guid", guid,
                "NewPassword", hashedPassword,
                "HashAlgorithmName", hashCreationParameters.GetAlgorithmOid(),
                "HashIterations", hashCreationParameters.Iterations,
                "Salt", hashCreationParameters.Salt);
        }

        [MethodAccess(AOB_AccessObject.Default, ACL_AccessLevel.Read)]
        public DataSet FetchSaltFromCRE_Id(int OFF_Id, int CRE_Id)
        {
            return _databaseAccess.ExecuteDataSet("[dbo].[k2_inet_fetch_salt_cre_id]",
                "OFF_Id", OFF_Id,
                "CRE_Id", CRE_Id);
        }

    }
}
