/*
 * Caches one UserData per office id and loads the office's system user ids from the dispatching
 * user source on the first request. A failed load is not cached, so a later call for the same
 * office tries again.
 */
using Cyritia.Main.ServerProxy;
using Cyritia.Main.ServerProxy.Interfaces.Dispatching;
using Cyritia.Main.Utility;
using System;
using System.Collections.Concurrent;
using System.Data;

namespace Cyritia.Main.Order.DispatchV2.Action
{
    // A static class has static members and is only initialized once (when the class is initialized - automagically)
    public static class User
    {
        static readonly ConcurrentDictionary<int, UserData> _cache = new ConcurrentDictionary<int, UserData>();

        /// <summary>
        /// A public method that access the static cache.
        /// </summary>
        /// <param name="OFF_Id"></param>
        /// <returns></returns>
        public static UserData GetSystemUsers(int OFF_Id)
        {
            // ContainsKey and the later assignment are separate steps, so concurrent first calls
            // for one office can each run Load; the last successful assignment is the one left in
            // the cache.
            if (!_cache.ContainsKey(OFF_Id))
            {
                UserData userDatas = new UserData();
                if (userDatas.Load(OFF_Id))
                {
                    _cache[OFF_Id] = userDatas;
                }
                else
                {
                    // The unloaded instance is returned without caching; its ids stay 0, or keep
                    // whatever Load assigned before it failed.
                    return userDatas;
                }
            }

            return _cache[OFF_Id];
        }


        /// <summary>
        /// A public class that has non-static members and is initialized often. 
        /// </summary>
        public class UserData
        {
            /// <summary>
            /// Each instance creates its own data source through the factory when it is
            /// constructed.
            /// </summary>
            private readonly IUser _userDataSource = ServerProxyFactory.CreateDispatchingUserObject();
            public int OFF_USR_Id_Internet;
            public int OFF_USR_Id_MDC;
            public int OFF_USR_Id_ExternalMessaging;
            public int OFF_USR_Id_System;

            public int OFF_USR_Id_TerminalApplication;

            public bool Load(int OFF_Id)
            {
                try
                {
                    DataSet dataSet = _userDataSource.GetSystemUsers(OFF_Id);
                    // An empty data set counts as a failed load.
                    if (Util.DataSetEmpty(dataSet))
                    {
                        return false;
                    }

                    // Only the first row of the first table is read. Each column is cast to int,
                    // so a missing column or a DBNull value throws into the catch below, with the
                    // earlier fields already assigned.
                    DataRow row = dataSet.Tables[0].Rows[0];
                    OFF_USR_Id_Internet = (int)row["OFF_USR_Id_Internet"];
                    OFF_USR_Id_MDC = (int)row["OFF_USR_Id_MDC"];
                    OFF_USR_Id_ExternalMessaging = (int)row["OFF_USR_Id_ExternalMessaging"];
                    OFF_USR_Id_System = (int)row["OFF_USR_Id_System"];
                    OFF_USR_Id_TerminalApplication = (int)row["OFF_USR_Id_TerminalApplication"];
                }
                catch (Exception e)
                {
                    Util.LogError(e);
                    return false;
                }
                return true;
            }
        }
    }
}
