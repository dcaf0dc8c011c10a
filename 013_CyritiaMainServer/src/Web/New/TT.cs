/*
 * Runs a keyword search for one office through a single stored procedure with ReadOnly set in
 * ExecuteSettings, and returns the resulting DataSet unchanged. The keyword is passed as given.
 */
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Model;
using Cyritia.Main.Utility;
using Cyritia.Main.Server.Interfaces.Web.New;
using System.Data;
using NodaTime;

namespace Cyritia.Main.Server.Web.New
{
    public class TT : ITT, IDatabaseAccesssProperty
    {
        /// <summary>
        /// Injected once and shared with the DatabaseAccess property.
        /// </summary>
        private readonly IDatabaseAccess _databaseAccess;

        public IDatabaseAccess DatabaseAccess
        {
            get { return _databaseAccess; }
        }

        public TT(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        [MethodAccess(AOB_AccessObject.Default, ACL_AccessLevel.Read)]
        public DataSet Search(int OFF_Id, string keyWord)
        {
            return _databaseAccess.ExecuteDataSet(new ExecuteSettings { ReadOnly = true },
                "k2_inetc_tt_search",
                "OFF_Id", OFF_Id,
                "keyWord", keyWord);
        }
    }
}
