/*
 * Searches the rows returned by k2_mpl_search for one OFF_Id, filtered between from and to and by
 * sender, receiver, a contains text and an errors-only flag, and turns each row of the first
 * result table into a Model.MessageProxyLog.
 */
using System;
using System.Collections.Generic;
using System.Data;


using Cyritia.Main.Model;
using Cyritia.Main.Server;
using Cyritia.Main.Server.Interfaces.Settings;
using Cyritia.Main.Utility;
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Server.Settings
{
    public class MailSearch : IMailSearch, IDatabaseAccesssProperty
    {
        #region IDatabaseAccess
        private readonly IDatabaseAccess _databaseAccess;
        public IDatabaseAccess DatabaseAccess => _databaseAccess;
        #endregion

        #region Constructor
        public MailSearch(IDatabaseAccess databaseAccess)
        {

            _databaseAccess = databaseAccess;
        }
        #endregion


        #region Search
        [MethodAccess(AOB_AccessObject.Postmottak, ACL_AccessLevel.View)]
        public List<Model.MessageProxyLog> Search(int OFF_Id, DateTime from, DateTime to, string MPL_Sender, string MPL_Receiver, string contains,
        bool errorsOnly)
        {
            // All filters are passed unchanged, so how null strings and the date bounds are
            // treated is decided by the database call.
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_mpl_search",
            "OFF_Id", OFF_Id,
            "From", from,
            "To", to,
            "MPL_Sender", MPL_Sender,
            "MPL_Receiver", MPL_Receiver,
            "Contains", contains,
            "ErrorsOnly", errorsOnly);
                
            // Returns null rather than an empty list when Util.DataSetNothing(ds) is true, so
            // callers must check for null.
            if(Util.DataSetNothing(ds)) return null;

            var models = new List<Model.MessageProxyLog>();
            foreach(DataRow dr in ds.Tables[0].Rows)
            {
                var mod = new Model.MessageProxyLog();
                mod.Load(dr);
                models.Add(mod);
            }
            return models;
        }
        #endregion
    }
}
