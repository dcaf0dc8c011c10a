/*
 * Looks up customers by email by passing OFF_Id and Email as name/value pairs to ExecuteDataSet,
 * and returns the untyped DataSet it produces.
 */
using System.Data;
using Microsoft.Data.SqlClient;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Ai;

namespace Cyritia.Main.Server.Ai {
    public class Ai : IAi, IDatabaseAccesssProperty {

        private readonly IDatabaseAccess _databaseAccess;
        public IDatabaseAccess DatabaseAccess => _databaseAccess;

        public Ai(IDatabaseAccess databaseAccess) {
            _databaseAccess = databaseAccess;
        }

        /// <summary>
        /// The attribute tags this method with the Customers object at Read level, and the method
        /// itself checks neither argument before the call.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Customers, ACL_AccessLevel.Read)]
        public DataSet LookupCustomerByEmail(int OFF_Id, string Email) {
            return _databaseAccess.ExecuteDataSet("k2_ai_lookup_customer_by_email",
                "OFF_Id", OFF_Id,
                "Email", Email);
        }
    }
}
