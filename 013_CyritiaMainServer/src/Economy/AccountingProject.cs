/*
 * Reads and writes accounting projects through stored procedures and maps the results onto
 * Model.AccountingProject. Search and GetSingle fill models from data sets, and GetSingle also
 * takes the project's accounting rules from the same data set through
 * AccountingScheme.LoadFirstAccountingRules. Save writes the project row first and stamps the
 * returned id onto each accounting rule. It then hands the rule collection to an AccountingScheme
 * instance that the constructor builds from the same logger and database access.
 */
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Economy;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Economy
{
    public class AccountingProject : IEditorDataAccess, IAccountingProject, IDatabaseAccesssProperty
    {
        /// <summary>
        /// Built in the constructor rather than injected, so rule saving runs on the same database
        /// access as this class.
        /// </summary>
        protected readonly IAccountingScheme _accountingScheme;
        private readonly IDatabaseAccess _databaseAccess;
        public IDatabaseAccess DatabaseAccess { get { return _databaseAccess; } }

        public AccountingProject(ICyritiaLogger cyritiaLogger, IDatabaseAccess databaseAccess)
        {
            _accountingScheme = new AccountingScheme(cyritiaLogger, databaseAccess);
            _databaseAccess = databaseAccess;
        }

        [MethodAccess(AOB_AccessObject.ProjektVerrechnung, ACL_AccessLevel.Read)]
        public Model.AccountingProject GetNew(int OFF_Id)
        {
            Model.AccountingProject ap = new Model.AccountingProject();
            ap.OFF_Id = OFF_Id;
            return ap;
        }

        /// <summary>
        /// Changing the active flag needs Create access on ProjektVerrechnung.
        /// </summary>
        [MethodAccess(AOB_AccessObject.ProjektVerrechnung, ACL_AccessLevel.Create)]
        public bool SetActive(int OFF_Id, int APR_Id, bool APR_Active)
        {
            return _databaseAccess.ExecuteNonQuery("k2_apr_set_active",
                "OFF_Id", OFF_Id, "APR_Id", APR_Id, "APR_Active", APR_Active);
        }

        [MethodAccess(AOB_AccessObject.ProjektVerrechnung, ACL_AccessLevel.Delete)]
        public bool CheckDelete(int OFF_Id, int APR_Id)
        {
            // Returns true only when the scalar from k2_apr_check_delete is exactly 0; any other
            // value makes CheckDelete report false.
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar(
                "k2_apr_check_delete", "OFF_Id", OFF_Id, "APR_Id", APR_Id)) == 0;
        }

        [MethodAccess(AOB_AccessObject.ProjektVerrechnung, ACL_AccessLevel.Delete)]
        public bool Delete(int OFF_Id, int APR_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_apr_delete",
                "OFF_Id", OFF_Id, "APR_Id", APR_Id);
        }

        [MethodAccess(AOB_AccessObject.ProjektVerrechnung, ACL_AccessLevel.Read)]
        public List<Model.AccountingProject> Search(int OFF_Id, bool activeOnly)
        {
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_apr_get_all", "OFF_Id", OFF_Id,
                "activeOnly", activeOnly);
            return FillModelList(ds);
        }

        private static List<Model.AccountingProject> FillModelList(DataSet ds)
        {
            List<Model.AccountingProject> list = new List<Model.AccountingProject>();

            // Only the first table is read, and rows are filled with LoadAsSearchResult rather
            // than the Load used by GetSingle. An empty table gives an empty list.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                Model.AccountingProject ap = new Model.AccountingProject();
                ap.LoadAsSearchResult(dr);
                list.Add(ap);
            }
            return list;
        }

        [MethodAccess(AOB_AccessObject.ProjektVerrechnung, ACL_AccessLevel.Read)]
        public Model.AccountingProject GetSingle(int OFF_Id, int APR_Id)
        {
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_apr_get_single", 
                "OFF_Id", OFF_Id, "APR_Id", APR_Id);

            Model.AccountingProject ap = new Model.AccountingProject();
            // An APR_Id of 0 stands for a new project: no row is read and only the office is set,
            // yet the procedure still runs so that rules can be taken from its data set. Any other
            // id needs at least one row in the first table.
            if (APR_Id == 0)
                ap.OFF_Id = OFF_Id;
            else
                ap.Load(ds.Tables[0].Rows[0]);

            ap.AccountingRules = AccountingScheme.LoadFirstAccountingRules(OFF_Id, ds, 1);

            return ap;
        }

        [MethodAccess(AOB_AccessObject.ProjektVerrechnung, ACL_AccessLevel.Create)]
        [ReferenceIdValue]
        public void Save(Model.AccountingProject mod)
        {
            // The id is cast straight from the scalar and stored before the loop below, so every
            // rule is linked to this project's id, including a newly created one.
            mod.APR_Id = (int)_databaseAccess.ExecuteScalar("k2_apr_save",
                "OFF_Id", mod.OFF_Id, "APR_Id", mod.APR_Id, "APR_Name", mod.APR_Name);

            // Save accounting rule assignments
            foreach (Model.AccountingRule accountingRule in mod.AccountingRules.AllNotNull)
            {
                // Rules that already have an office keep it; only a 0 is replaced with the
                // project's office.
                if (accountingRule.OFF_Id == 0)
                    accountingRule.OFF_Id = mod.OFF_Id;
                accountingRule.ACR_APR_Id = mod.APR_Id;
            }
            // The whole AccountingRules collection is passed, not just the AllNotNull entries
            // stamped above, tagged with AccountingRuleAccountingProjectId.
            _accountingScheme.SaveAccountingRuleGroup(mod.OFF_Id, PAE_PriceAccountingType.AccountingRuleAccountingProjectId,
                mod.AccountingRules);
        }
        
        [MethodAccess(AOB_AccessObject.ProjektVerrechnung, ACL_AccessLevel.Create)]
        public bool ChangeOrder(int OFF_Id, int APR_Id, bool Up)
        {
            return false;
        }
        
        [MethodAccess(AOB_AccessObject.ProjektVerrechnung, ACL_AccessLevel.Create)]
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return false;
        }
    }
}
