/*
 * Forwards the three refresh-token operations of IRefreshTokenIntegration (GetSingle, Save and
 * Delete) through an injected ICallerBase to routes under /SettingsRefreshTokenIntegration/.
 * Unlike the other classes in this folder, it does not implement IEditorDataAccess and has no
 * GetNew, Search or ordering calls.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Settings;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Settings;

namespace Cyritia.Main.ServerProxy.Settings
{
    public class RefreshTokenIntegration : IRefreshTokenIntegration
    {
        private readonly ICallerBase _callerBase;

        public RefreshTokenIntegration(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        /// <summary>
        /// All seven ids are required because none has a default. The model type is fully qualified
        /// because, inside this class, the simple name RefreshTokenIntegration resolves to this
        /// proxy class itself.
        /// </summary>
        public Cyritia.Main.Model.RefreshTokenIntegration GetSingle(int OFF_Id, int RTI_Id, int USR_Id, int ITP_Id, int IES_Id, int SES_Id, int PAI_Id)
        {
            RefreshTokenIntegrationGetSingleParameter parameters = new RefreshTokenIntegrationGetSingleParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.RTI_Id = RTI_Id;
            parameters.USR_Id = USR_Id;
            parameters.ITP_Id = ITP_Id;
            parameters.IES_Id = IES_Id;
            parameters.SES_Id = SES_Id;
            parameters.PAI_Id = PAI_Id;
            
            return _callerBase.RestCall<Cyritia.Main.Model.RefreshTokenIntegration>("/SettingsRefreshTokenIntegration/GetSingle/", parameters);
        }

        /// <summary>
        /// This takes the same ids as GetSingle plus refreshToken and returns the int produced by
        /// the call; refreshToken is forwarded as given, including when it is null or empty.
        /// </summary>
        public int Save(int OFF_Id, int RTI_Id, int USR_Id, int ITP_Id, string refreshToken, int IES_Id, int SES_Id, int PAI_Id)
        {
            RefreshTokenIntegrationSaveParameter parameters = new RefreshTokenIntegrationSaveParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.RTI_Id = RTI_Id;
            parameters.USR_Id = USR_Id;
            parameters.ITP_Id = ITP_Id;
            parameters.refreshToken = refreshToken;
            parameters.IES_Id = IES_Id;
            parameters.SES_Id = SES_Id;
            parameters.PAI_Id = PAI_Id;
            
            return _callerBase.RestCall<int>("/SettingsRefreshTokenIntegration/Save/", parameters);
        }

        public bool Delete(int OFF_Id, int RTI_Id)
        {
            RefreshTokenIntegrationDeleteParameter parameters = new RefreshTokenIntegrationDeleteParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.RTI_Id = RTI_Id;
            
            // Delete needs only OFF_Id and RTI_Id, none of the other five ids that GetSingle and
            // Save take.
            return _callerBase.RestCall<bool>("/SettingsRefreshTokenIntegration/Delete/", parameters);
        }
    }
}
