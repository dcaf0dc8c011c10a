/*
 * Loads, saves and deletes a stored refresh token record through stored procedures on an injected
 * IDatabaseAccess. Each call passes its full set of identifying ids to the procedure. Each method
 * carries two MethodAccess attributes with different access objects and levels.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;
using Cyritia.Main.Server.Interfaces.Settings;

namespace Cyritia.Main.Server.Settings
{
    public class RefreshTokenIntegration : IRefreshTokenIntegration, IDatabaseAccesssProperty
    {
        #region Properties
        private readonly IDatabaseAccess _databaseAccess;
        public IDatabaseAccess DatabaseAccess { get { return _databaseAccess; } }

        #endregion

        #region Constructor
        public RefreshTokenIntegration(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }
        #endregion

        #region Interface
        [MethodAccess(AOB_AccessObject.AOB_Id_UserVisma, ACL_AccessLevel.ACL_Id_Use)]
        [MethodAccess(AOB_AccessObject.AOB_Id_ExportIntegration, ACL_AccessLevel.Editor)]
        public Cyritia.Main.Model.RefreshTokenIntegration GetSingle(int OFF_Id, int RTI_Id, int USR_Id, int ITP_Id, int IES_Id = 0, int SES_Id = 0, int PAI_Id = 0)
        {
            System.Data.DataSet ds = _databaseAccess.ExecuteDataSet("k2_rti_get_single",
                "OFF_Id", OFF_Id,
                "RTI_Id", RTI_Id,
                "USR_Id", USR_Id,
                "ITP_Id", ITP_Id,
                "IES_Id", IES_Id,
                "SES_Id", SES_Id,
                "PAI_Id", PAI_Id);

            Cyritia.Main.Model.RefreshTokenIntegration mod = new Cyritia.Main.Model.RefreshTokenIntegration();

            // A null data set, no tables or an empty first table all leave the model as freshly
            // constructed instead of throwing; when rows exist, only the first row is loaded.
            if (ds?.Tables?.Count > 0)
            {
                if (ds?.Tables[0]?.Rows?.Count > 0)
                {
                    mod.Load(ds.Tables[0].Rows[0]);
                }
            }
            return mod;
        }

        [MethodAccess(AOB_AccessObject.AOB_Id_UserVisma, ACL_AccessLevel.ACL_Id_Use)]
        [MethodAccess(AOB_AccessObject.AOB_Id_ExportIntegration, ACL_AccessLevel.Editor)]
        [ReferenceIdValue]
        public int Save(int OFF_Id, int RTI_Id, int USR_Id, int ITP_Id, string refreshToken, int IES_Id, int SES_Id, int PAI_Id)
        {
            // Returns the procedure's scalar as the record id; the scalar must be a boxed int, or
            // the cast throws. The token string is passed through as given.
            return (int)_databaseAccess.ExecuteScalar("k2_rti_save",
                "OFF_Id", OFF_Id,
                "RTI_Id", RTI_Id,
                "USR_Id", USR_Id,
                "ITP_Id", ITP_Id,
                "RefreshToken", refreshToken,
                "IES_Id", IES_Id,
                "SES_Id", SES_Id,
                "PAI_Id", PAI_Id
                );
        }

        [MethodAccess(AOB_AccessObject.AOB_Id_UserVisma, ACL_AccessLevel.ACL_Id_Use)]
        [MethodAccess(AOB_AccessObject.AOB_Id_ExportIntegration, ACL_AccessLevel.Editor)]
        public bool Delete(int OFF_Id, int RTI_Id)
        {
            // The boolean is ExecuteNonQuery's own result for the delete procedure.
            return _databaseAccess.ExecuteNonQuery("k2_rti_delete", "OFF_Id", OFF_Id, "RTI_Id", RTI_Id);
        }
        #endregion
    }
}
