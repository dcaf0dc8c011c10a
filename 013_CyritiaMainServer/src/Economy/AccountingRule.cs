/*
 * Wraps accounting-rule database operations, each keyed by OFF_Id, behind methods that pass their
 * arguments as name/value pairs to stored procedures through the injected IDatabaseAccess. Every
 * call goes through that one stored instance, which is also exposed through DatabaseAccess. Search
 * turns the returned rows into models through FillModelList, while CheckDelete reads a scalar.
 * Each public method carries a MethodAccess attribute naming an access object and, for most, a
 * level.
 */
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server;
using Cyritia.Main.Server.Interfaces.Economy;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Economy
{
    public class AccountingRule : IEditorDataAccess, IAccountingRule, IDatabaseAccesssProperty
    {
        private readonly IDatabaseAccess _databaseAccess;
        public IDatabaseAccess DatabaseAccess
        {
            get { return this._databaseAccess; }
        }
        /// <summary>
        /// Stores the database access that every operation in this class goes through.
        /// </summary>
        public AccountingRule(IDatabaseAccess databaseAccess)
        {

            this._databaseAccess = databaseAccess;
        }
        /// <summary>
        /// Builds a blank model in memory with only OFF_Id set; nothing is read from or written to
        /// the database.
        /// </summary>
        [MethodAccess(AOB_AccessObject.KER)]
        public Model.AccountingRule GetNew(int OFF_Id)
        {
            Model.AccountingRule m = new Model.AccountingRule();
            m.OFF_Id = OFF_Id;
            return m;
        }
        [MethodAccess(AOB_AccessObject.FIN_Acc_Rules, ACL_AccessLevel.Insert)]
        public bool SetActive(int OFF_Id, int ACR_Id, bool ACR_Active)
        {

            return this._databaseAccess.ExecuteNonQuery("k2_acr_set_active", "OFF_Id", OFF_Id, "ACR_Id", ACR_Id, "ACR_Active", ACR_Active);
        }

        [MethodAccess(AOB_AccessObject.FIN_Acc_Rules, ACL_AccessLevel.Delete)]
        public bool CheckDelete(int OFF_Id, int ACR_Id)
        {

            // Deletion counts as allowed only when this scalar, read as an integer by
            // Util.CheckForNullInteger, equals zero; for example, a result of 3 makes the method
            // return false.
            object executeScalarResult = this._databaseAccess.ExecuteScalar("k2_acr_check_delete", "OFF_Id", OFF_Id, "ACR_Id", ACR_Id);
            return (Util.CheckForNullInteger(executeScalarResult) == 0);
        }

        [MethodAccess(AOB_AccessObject.FIN_Acc_Rules, ACL_AccessLevel.Delete)]
        public bool Delete(int OFF_Id, int ACR_Id)
        {
            return this._databaseAccess.ExecuteNonQuery("k2_acr_delete", "OFF_Id", OFF_Id, "ACR_Id", ACR_Id);
        }

        [MethodAccess(AOB_AccessObject.FIN_Acc_Rules)]
        public List<Model.AccountingRule> Search(int OFF_Id, bool activeOnly)
        {

            DataSet resultDataSet = this._databaseAccess.ExecuteDataSet("k2_acr_get_all", "OFF_Id", OFF_Id, "activeOnly", activeOnly);

            return FillModelList(resultDataSet);
        }

        /// <summary>
        /// Reads only the first table of the set, so an empty table gives an empty list; each row
        /// fills one model through LoadAsSearchResult, keeping row order.
        /// </summary>
        private static List<Model.AccountingRule> FillModelList(DataSet ds)
        {
            List<Model.AccountingRule> model = new List<Model.AccountingRule>();
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                Model.AccountingRule tmp = new Model.AccountingRule();
                tmp.LoadAsSearchResult(dr);
                model.Add(tmp);
            }
            return model;
        }
        [MethodAccess(AOB_AccessObject.FIN_Acc_Rules, ACL_AccessLevel.Maintenance)]
        public bool ChangeOrder(int OFF_Id, int ACR_Id, bool Up)
        {
            return false;
        }

        [MethodAccess(AOB_AccessObject.FIN_Acc_Rules, ACL_AccessLevel.Maintenance)]
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return false;
        }
    }
}
