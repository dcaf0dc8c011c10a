/*
 * Exposes one read call that returns the DataSet from the k2_fve_get_all procedure for a given
 * office id, unchanged. No parsing or null conversion is applied, so the table layout is whatever
 * that procedure returns.
 */
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Dispatching;

namespace Cyritia.Main.Server.Dispatching
{
    public class FreeVehicles : IFreeVehicles, IDatabaseAccesssProperty
    {
        private readonly IDatabaseAccess _databaseAccess;

        public IDatabaseAccess DatabaseAccess { get { return _databaseAccess; } }

        public FreeVehicles(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        [MethodAccess(AOB_AccessObject.Dispatch, ACL_AccessLevel.Read)]
        public DataSet GetAllFreeVehicles(int OFF_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_fve_get_all", "OFF_Id", OFF_Id);
        }
    }
}
