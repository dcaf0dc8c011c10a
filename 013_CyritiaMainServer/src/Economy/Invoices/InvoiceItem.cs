/*
 * Reads and writes invoice items within one OFF_Id scope. Most public methods call a single stored
 * procedure through the shared IDatabaseAccess. GetSingle and Save also handle the item's
 * accounting rules. GetSingle builds the rules from the same data set it reads the item from. Save
 * writes the item first, so its returned INI_Id can be stamped on every rule before the
 * AccountingScheme saves the rules as one group.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using System.Data;
using Cyritia.Main.Utility;
using Cyritia.Main.Server.Interfaces.Economy;
using Cyritia.Main.Server.Interfaces.Economy.Invoices;
using InvoiceItemModel = Cyritia.Main.Model.InvoiceItem;

namespace Cyritia.Main.Server.Economy.Invoices
{
    public class InvoiceItem : IEditorDataAccess, IInvoiceItem, IDatabaseAccesssProperty
    {
        /// <summary>
        /// Created in the constructor from the same logger and database access, and used only by
        /// Save.
        /// </summary>
        protected readonly IAccountingScheme _accountingScheme;
        private readonly IDatabaseAccess _databaseAccess;

        public IDatabaseAccess DatabaseAccess
        {
            get
            {
                return _databaseAccess;
            }
        }
        public InvoiceItem(ICyritiaLogger cyritiaLogger, IDatabaseAccess databaseAccess)
        {
            _accountingScheme = new AccountingScheme(cyritiaLogger, databaseAccess);
            _databaseAccess = databaseAccess;
        }

        [MethodAccess(AOB_AccessObject.InvoiceItem, ACL_AccessLevel.Full)]
        public InvoiceItemModel GetNew(int OFF_Id)
        {
            // Makes no database call: the blank model carries only OFF_Id.
            return new() { OFF_Id = OFF_Id };
        }
        [MethodAccess(AOB_AccessObject.InvoiceItem, ACL_AccessLevel.Full)]
        public InvoiceItemModel GetSingle(int OFF_Id, int INI_Id)
        {
            // The procedure runs even when INI_Id is 0, because its data set still feeds the
            // accounting rules below.
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_ini_get_single", [
                "OFF_Id", OFF_Id,
                "INI_Id", INI_Id]);
            InvoiceItemModel InvoiceItem = new();

            // An id of 0 means a new item, so only OFF_Id is set. A nonzero id must match a row,
            // since Rows[0] is read without a check.
            if (INI_Id == 0)
            {
                InvoiceItem.OFF_Id = OFF_Id;
            }
            else
            {
                InvoiceItem.Load(ds.Tables[0].Rows[0]);
            }
            // Rules are loaded for new and existing items alike, from the data set already
            // fetched.
            InvoiceItem.AccountingRules = AccountingScheme.LoadFirstAccountingRules(OFF_Id, ds, 1);
            return InvoiceItem;
        }
        [MethodAccess(AOB_AccessObject.InvoiceItem, ACL_AccessLevel.Full)]
        public List<InvoiceItemModel> Search(int OFF_Id, bool activeOnly)
        {
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_ini_get_all", [
                 "OFF_Id", OFF_Id,
                 "activeOnly", activeOnly]);
            return FillModelList(ds);
        }

        private static List<InvoiceItemModel> FillModelList(DataSet ds)
        {
            List<InvoiceItemModel> result = [];

            // Each row of the first table becomes one model through LoadAsSearchResult. An empty
            // table gives an empty list.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                InvoiceItemModel mod = new();
                mod.LoadAsSearchResult(dr);
                result.Add(mod);
            }
            return result;
        }
        [MethodAccess(AOB_AccessObject.InvoiceItem, ACL_AccessLevel.Modify)]
        [ReferenceIdValue]
        public void Save(InvoiceItemModel mod)
        {
            // The scalar is unboxed to int and written back to the model. A new item sent with
            // INI_Id 0 therefore carries its stored id before the rules below use it.
            mod.INI_Id = (int)_databaseAccess.ExecuteScalar("k2_ini_save", [
               "OFF_Id", mod.OFF_Id,
               "INI_Id", mod.INI_Id,
               "INI_TAX_Id", mod.INI_TAX_Id,
               "INI_ACC_Id", mod.INI_ACC_Id,
               "INI_CCP_Id", mod.INI_CCP_Id,
               "INI_Order", mod.INI_Order,
               "INI_Name", mod.INI_Name,
               "INI_Descr", mod.INI_Descr,
               "INI_Active", mod.INI_Active]);

            // Only non-null rules are touched. Each gets the item id, and a rule OFF_Id of 0 takes
            // the item's value. For example, with item OFF_Id 7, a rule with 0 becomes 7 and a
            // rule with 5 stays 5.
            foreach (Model.AccountingRule accountingRule in mod.AccountingRules.AllNotNull)
            {
                if (accountingRule.OFF_Id == 0)
                {
                    accountingRule.OFF_Id = mod.OFF_Id;
                }
                accountingRule.ACR_INI_Id = mod.INI_Id;
            }

            // Runs after the loop, so every rule already holds ACR_INI_Id when the group is saved
            // under the InvoiceItem price accounting type.
            _accountingScheme.SaveAccountingRuleGroup(mod.OFF_Id, PAE_PriceAccountingType.InvoiceItem, mod.AccountingRules);
        }
        [MethodAccess(AOB_AccessObject.InvoiceItem, ACL_AccessLevel.Modify)]
        public bool ChangeOrder(int OFF_Id, int INI_Id, bool Up)
        {
            // Moves one item, with Up choosing the direction, and returns ExecuteNonQuery's bool
            // unchanged.
            return _databaseAccess.ExecuteNonQuery("k2_ini_change_order", [
                "OFF_Id", OFF_Id,
                "INI_Id", INI_Id,
                "Up", Up]);
        }
        [MethodAccess(AOB_AccessObject.InvoiceItem, ACL_AccessLevel.Modify)]
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            // Reorders every item in the scope at once by name, passing falling as the Falling
            // parameter.
            return _databaseAccess.ExecuteNonQuery("k2_ini_change_order_alpha", [
                "OFF_Id", OFF_Id,
                "Falling", falling]);
        }
        [MethodAccess(AOB_AccessObject.InvoiceItem, ACL_AccessLevel.Full)]
        public bool SetActive(int OFF_Id, int INI_Id, bool INI_Active)
        {
            return _databaseAccess.ExecuteNonQuery("k2_ini_set_active", [
                "OFF_Id", OFF_Id,
                "INI_Id", INI_Id,
                "INI_Active", INI_Active]);
        }
        [MethodAccess(AOB_AccessObject.InvoiceItem, ACL_AccessLevel.Delete)]
        public bool CheckDelete(int OFF_Id, int INI_Id)
        {
            // Deletion is allowed only when the check procedure's scalar, after
            // Util.CheckForNullInteger, equals zero.
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_ini_check_delete", [
               "OFF_Id", OFF_Id,
               "INI_Id", INI_Id])) == 0;
        }
        [MethodAccess(AOB_AccessObject.InvoiceItem, ACL_AccessLevel.Delete)]
        public bool Delete(int OFF_Id, int INI_Id)
        {
            // Does not call CheckDelete itself, so the check is a separate call.
            return _databaseAccess.ExecuteNonQuery("k2_ini_delete", [
                "OFF_Id", OFF_Id,
                "INI_Id", INI_Id]);
        }
    }
}
