/*
 * Reads and writes customer projects for an office through named stored procedures, and keeps each
 * project's accounting rules in step with it. GetSingle fills a model from the first row and pulls
 * accounting rules from the same data set. Search and GetAll share one list procedure and map rows
 * with FillModelList. Save writes the project, takes the id the procedure returns and stamps that
 * id onto the rules. It then hands the rules to the AccountingScheme that the constructor builds
 * on the same database access.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Economy;
using Cyritia.Main.Server.Interfaces.Economy;
using Cyritia.Main.Server.Interfaces.Registers;
using Cyritia.Main.Utility;
using CustomerProjectModel = Cyritia.Main.Model.CustomerProject;

namespace Cyritia.Main.Server.Registers
{
    public class CustomerProject : IEditorDataAccess, ICustomerProject, IDatabaseAccesssProperty
    {
        /// <summary>
        /// Built by the constructor from the same logger and database access rather than passed in,
        /// so rule saves run through the same IDatabaseAccess object as project saves.
        /// </summary>
        protected readonly IAccountingScheme _accountingScheme;
        private readonly IDatabaseAccess _databaseAccess;

        public IDatabaseAccess DatabaseAccess => _databaseAccess;

        public CustomerProject(ICyritiaLogger cyritiaLogger, IDatabaseAccess databaseAccess)
        {
            _accountingScheme = new Economy.AccountingScheme(cyritiaLogger, databaseAccess);
            _databaseAccess = databaseAccess;
        }

        [MethodAccess(AOB_AccessObject.CustomerProject, ACL_AccessLevel.ReadOnly)]
        [MethodAccess(AOB_AccessObject.ACL_ACCESS_LEVELS, ACL_AccessLevel.ReadOnly)]
        public CustomerProjectModel GetNew(int OFF_Id, int CPR_CUS_Id)
        {
            return new CustomerProjectModel { OFF_Id = OFF_Id, CPR_CUS_Id = CPR_CUS_Id };
        }

        [MethodAccess(AOB_AccessObject.CustomerProject, ACL_AccessLevel.ReadOnly)]
        [MethodAccess(AOB_AccessObject.ACL_ACCESS_LEVELS, ACL_AccessLevel.ReadOnly)]
        public List<CustomerProjectModel> SetDefault(int OFF_Id, int CPR_Id)
        {
            return new List<CustomerProjectModel>();
        }

        [MethodAccess(AOB_AccessObject.CustomerProject, ACL_AccessLevel.Modify)]
        [MethodAccess(AOB_AccessObject.ACL_ACCESS_LEVELS, ACL_AccessLevel.ReadOnly)]
        public bool SetActive(int OFF_Id, int CPR_Id, bool CPR_Active)
        {
            return _databaseAccess.ExecuteNonQuery("k2_cpr_set_active", "OFF_Id", OFF_Id, "CPR_Id", CPR_Id, "CPR_Active", CPR_Active);
        }

        [MethodAccess(AOB_AccessObject.CustomerProject, ACL_AccessLevel.ALL)]
        [MethodAccess(AOB_AccessObject.ACL_ACCESS_LEVELS, ACL_AccessLevel.ReadOnly)]
        public bool CheckDelete(int OFF_Id, int CPR_Id)
        {
            // The check procedure returns a count, and deletion is allowed only when it is zero;
            // any other count, such as 3, yields false.
            int countSingleRows = Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_cpr_check_delete", "OFF_Id", OFF_Id, "CPR_Id", CPR_Id));
            return countSingleRows == 0;
        }

        [MethodAccess(AOB_AccessObject.CustomerProject, ACL_AccessLevel.ALL)]
        [MethodAccess(AOB_AccessObject.ACL_ACCESS_LEVELS, ACL_AccessLevel.ReadOnly)]
        public bool Delete(int OFF_Id, int CPR_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_cpr_delete", "OFF_Id", OFF_Id, "CPR_Id", CPR_Id);
        }

        [MethodAccess(AOB_AccessObject.CustomerProject, ACL_AccessLevel.Modify)]
        [MethodAccess(AOB_AccessObject.ACL_ACCESS_LEVELS, ACL_AccessLevel.ReadOnly)]
        public bool ChangeOrder(int OFF_Id, int CPR_Id, bool Up)
        {
            return false;
        }

        [MethodAccess(AOB_AccessObject.CustomerProject, ACL_AccessLevel.Modify)]
        [MethodAccess(AOB_AccessObject.ACL_ACCESS_LEVELS, ACL_AccessLevel.ReadOnly)]
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return false;
        }

        [MethodAccess(AOB_AccessObject.CustomerProject, ACL_AccessLevel.ReadOnly)]
        [MethodAccess(AOB_AccessObject.ACL_ACCESS_LEVELS, ACL_AccessLevel.ReadOnly)]
        public List<CustomerProjectModel> Search(int OFF_Id, int CPR_CUS_Id, bool activeOnly)
        {
            // The activeOnly argument is passed negated as the ShowInactive parameter, so inactive
            // projects are included only when activeOnly is false.
            var ds = _databaseAccess.ExecuteDataSet("k2_cpr_get_all", "OFF_Id", OFF_Id, "CPR_CUS_Id", CPR_CUS_Id, "ShowInactive", !activeOnly);
            return FillModelList(ds);
        }

        /// <summary>
        /// Maps only the first table, one model per row, through LoadAsSearchResult rather than the
        /// Load used by GetSingle. A table with no rows gives an empty list, while a data set with
        /// no tables makes Tables[0] throw.
        /// </summary>
        private static List<CustomerProjectModel> FillModelList(System.Data.DataSet ds)
        {
            var results = new List<CustomerProjectModel>();
            foreach (System.Data.DataRow r in ds.Tables[0].Rows)
            {
                var obj = new CustomerProjectModel();
                obj.LoadAsSearchResult(r);
                results.Add(obj);
            }
            return results;
        }

        [MethodAccess(AOB_AccessObject.CustomerProject, ACL_AccessLevel.ReadOnly)]
        [MethodAccess(AOB_AccessObject.ACL_ACCESS_LEVELS, ACL_AccessLevel.ReadOnly)]
        public CustomerProjectModel GetSingle(int OFF_Id, int CPR_Id, int CPR_CUS_Id)
        {
            // The single-row query runs even when CPR_Id is 0, because its data set also feeds the
            // accounting rules below.
            System.Data.DataSet ds = _databaseAccess.ExecuteDataSet("k2_cpr_get_single", "OFF_Id", OFF_Id, "CPR_Id", CPR_Id);

            CustomerProjectModel mod = new CustomerProjectModel();

            // CPR_Id 0 means a project not yet saved, so the model gets only the office and
            // customer ids. Any other id loads the first row, and a query that returns no rows
            // makes Rows[0] throw.
            if (CPR_Id == 0)
            {
                mod.OFF_Id = OFF_Id;
                mod.CPR_CUS_Id = CPR_CUS_Id;
            }
            else
            {
                mod.Load(ds.Tables[0].Rows[0]);
            }

            // Rules are read from the same data set with 1 as the last argument, for new and
            // existing projects alike.
            mod.AccountingRules = Economy.AccountingScheme.LoadFirstAccountingRules(OFF_Id, ds, 1);

            return mod;
        }

        /// <summary>
        /// Runs the same procedure and row mapping as Search but passes showInactive unchanged, so
        /// GetAll(o, c, true) and Search(o, c, false) both send ShowInactive true. Its first
        /// MethodAccess entry names STD_ACCESS_OBJECT instead of CustomerProject.
        /// </summary>
        [MethodAccess(AOB_AccessObject.STD_ACCESS_OBJECT, ACL_AccessLevel.ReadOnly)]
        [MethodAccess(AOB_AccessObject.ACL_ACCESS_LEVELS, ACL_AccessLevel.ReadOnly)]
        public List<CustomerProjectModel> GetAll(int OFF_Id, int CPR_CUS_Id, bool showInactive)
        {
            var ds = _databaseAccess.ExecuteDataSet("k2_cpr_get_all", "OFF_Id", OFF_Id, "CPR_CUS_Id", CPR_CUS_Id, "ShowInactive", showInactive);
            return FillModelList(ds);
        }

        [MethodAccess(AOB_AccessObject.CustomerProject, ACL_AccessLevel.Modify)]
        [MethodAccess(AOB_AccessObject.ACL_ACCESS_LEVELS, ACL_AccessLevel.ReadOnly)]
        [ReferenceIdValue]
        public void Save(CustomerProjectModel mod)
        {
            // The scalar result becomes the project id, so a model saved with CPR_Id 0 comes back
            // with its assigned id; a null or non-int result makes the unboxing cast throw.
            mod.CPR_Id = (int)_databaseAccess.ExecuteScalar("k2_cpr_save",
                "OFF_Id", mod.OFF_Id,
                "CPR_Id", mod.CPR_Id,
                "CPR_CUS_Id", mod.CPR_CUS_Id,
                "CPR_PLI_Id", mod.CPR_PLI_Id,
                "CPR_COU_Id", mod.CPR_COU_Id,
                "CPR_CII_Id", mod.CPR_CII_Id,
                "CPR_IPC_Id", mod.CPR_IPC_Id,
                "CPR_ITS_Id", mod.CPR_ITS_Id,
                "CPR_Name", mod.CPR_Name,
                "CPR_Code", mod.CPR_Code,
                "CPR_Descr", mod.CPR_Descr,
                "CPR_Company", mod.CPR_Company,
                "CPR_AddrLine1", mod.CPR_AddrLine1,
                "CPR_AddrLine2", mod.CPR_AddrLine2,
                "CPR_AddrLine3", mod.CPR_AddrLine3,
                "CPR_Street", mod.CPR_Street,
                "CPR_StreetNo", mod.CPR_StreetNo,
                "CPR_ZipCode", mod.CPR_ZipCode,
                "CPR_City", mod.CPR_City,
                "CPR_State", mod.CPR_State,
                "CPR_EntreCode", mod.CPR_EntreCode,
                "CPR_Phone1", mod.CPR_Phone1,
                "CPR_Phone2", mod.CPR_Phone2,
                "CPR_FaxNo", mod.CPR_FaxNo,
                "CPR_EmailAddress", mod.CPR_EmailAddress,
                "CPR_InvRef", mod.CPR_InvRef,
                "CPR_Active", mod.CPR_Active,
                "CPR_Default", mod.CPR_Default);

            // This loop must follow the save above because it needs the final CPR_Id. For example,
            // a new project that the procedure numbers 57 gets ACR_CPR_Id 57 on each rule, and
            // rules with OFF_Id 0 take the project's office id.
            foreach (var rule in mod.AccountingRules.AllNotNull)
            {
                if (rule.OFF_Id == 0)
                {
                    rule.OFF_Id = mod.OFF_Id;
                }
                rule.ACR_CPR_Id = mod.CPR_Id;
            }

            // The rules are saved as one group under the PROJECT price accounting type, after the
            // project row exists.
            _accountingScheme.SaveAccountingRuleGroup(mod.OFF_Id, PAE_PriceAccountingType.PROJECT, mod.AccountingRules);
        }
    }
}
