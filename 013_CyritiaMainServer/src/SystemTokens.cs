/*
 * Reads the cloud API token record from the database through one stored procedure call and returns
 * it as a typed model. The database access object comes from the constructor and is exposed
 * read-only through DatabaseAccess.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Server.Interfaces.Settings.Access;

namespace Cyritia.Main.Server
{
    public class SystemTokens : IDatabaseAccesssProperty, Interfaces.ISystemTokens
    {

        private readonly IDatabaseAccess _databaseAccess;
        private readonly IUser _userAccess;

        public IDatabaseAccess DatabaseAccess
        {
            get { return _databaseAccess; }
        }
        
        public SystemTokens(IDatabaseAccess databaseAccess, IUser userAccess)
        {
            _databaseAccess = databaseAccess;
            _userAccess = userAccess;
        }

        [MethodAccess(Tables.AOB_AccessObject.AadTenant)]
        public CloudApiTokenData GetCyritiaCloudApisToken()
        {
            // The procedure is called with no parameters and its result is returned as
            // CloudApiTokenData.
            return _databaseAccess.ExecuteModel<CloudApiTokenData>("k2_sys_get_cyritia_cloud_apis_token");
        }
        
    }
}
