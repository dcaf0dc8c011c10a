/*
 * Serves cache lookups for one office. Each public method sends the office id and one or more id
 * or verification lists to a stored procedure through the shared _databaseAccess. It then passes
 * the returned DataSet, with the same office id, to ParseResults, so every method returns a list
 * of ResultContainer. The parameter arrays alternate names and values, and names ending in
 * "=tabletype:..." are paired with DataTables built from the caller's lists.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.Server
{
    public partial class Cache : ICache, IDatabaseAccesssProperty
    {
        [MethodAccess(AOB_AccessObject.Server, ACL_AccessLevel.Read)]
        public List<ResultContainer> GetCaches(int OFF_Id, List<CacheVerificationData> items)
        {
            // The whole items list goes in as a single table parameter built by
            // GetCacheVerificationDataTable, not as separate scalar arguments.
            DataSet dataSet =
                _databaseAccess.ExecuteDataSet("k2_cache_get_caches",
                    new object[] { "OFF_Id", OFF_Id,
                        "Items=tabletype:CacheVerificationData", _databaseAccess.GetCacheVerificationDataTable(items) });

            return ParseResults(OFF_Id, dataSet);
        }

        [MethodAccess(AOB_AccessObject.Server, ACL_AccessLevel.Read)]
        public List<ResultContainer> GetTimeTypes(int OFF_Id, List<int> TTY_Ids)
        {
            DataSet dataSet =
                _databaseAccess.ExecuteDataSet("k2_cache_get_time_types",
                    new object[] { "OFF_Id", OFF_Id,
                        "TTY_Ids=tabletype:Id",  _databaseAccess.GetIdDataTable(TTY_Ids) });

            return ParseResults(OFF_Id, dataSet);
        }

        [MethodAccess(AOB_AccessObject.Server, ACL_AccessLevel.Read)]
        public List<ResultContainer> GetCustomerExportSettings(int OFF_Id, List<int> CES_Ids)
        {
            DataSet dataSet =
                _databaseAccess.ExecuteDataSet("k2_cache_get_customer_export_settings",
                    new object[] { "OFF_Id", OFF_Id,
                        "CES_Ids=tabletype:Id",  _databaseAccess.GetIdDataTable(CES_Ids) });

            return ParseResults(OFF_Id, dataSet);
        }

        [MethodAccess(AOB_AccessObject.Server, ACL_AccessLevel.Read)]
        public List<ResultContainer> GetRoadTollGroupings(int OFF_Id, List<int> COU_Ids, List<int> RTG_Ids)
        {
            // Country ids and grouping ids are sent as two separate Id tables. This call uses a
            // k2_cache2 procedure, while the other lookups use k2_cache procedures.
            DataSet dataSet =
                _databaseAccess.ExecuteDataSet("k2_cache2_get_road_toll_groupings",
                    ["OFF_Id", OFF_Id,
                        "COU_Ids=tabletype:Id",  _databaseAccess.GetIdDataTable(COU_Ids),
                        "RTG_Ids=tabletype:Id",  _databaseAccess.GetIdDataTable(RTG_Ids)]);

            return ParseResults(OFF_Id, dataSet);
        }        
    }
}
