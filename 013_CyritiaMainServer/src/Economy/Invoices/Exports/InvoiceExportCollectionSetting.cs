/*
 * Handles editor data operations for the invoice export collection settings of one office. Most
 * methods pass their arguments as name/value pairs to a k2_ics2_ or k2_ics_ database call through
 * the injected IDatabaseAccess. List and single reads become Model.InvoiceExportCollectionSetting
 * objects, while GetExports returns the raw DataSet. SaveExport and GetExports handle the pairing
 * of an ICS_Id with an IES_Id under IEC_ parameter names. The database access object set at
 * construction is the only state.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using System.Data;
using System.Collections.Generic;
using Cyritia.Main.Utility;
using Cyritia.Main.Server.Interfaces.Economy.Invoices.Exports;

namespace Cyritia.Main.Server.Economy.Invoices.Exports
{
    public class InvoiceExportCollectionSetting : IEditorDataAccess, IInvoiceExportCollectionSetting, IDatabaseAccesssProperty
    {
        private readonly IDatabaseAccess _databaseAccess;
        public IDatabaseAccess DatabaseAccess
        {
            get { return _databaseAccess;}
        }
        public InvoiceExportCollectionSetting(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }
        #region IInvoiceExportCollectionSetting

        /// <summary>
        /// Creates an unsaved model in memory with only OFF_Id set, without any database call.
        /// </summary>
        [MethodAccess(AOB_AccessObject.MOD_ICS, ACL_AccessLevel.ACL_List)]
        public Model.InvoiceExportCollectionSetting GetNew(int OFF_Id)
        {
            Model.InvoiceExportCollectionSetting mod = new Model.InvoiceExportCollectionSetting()
            {
                OFF_Id = OFF_Id
            };
            return mod;
        }
        [MethodAccess(AOB_AccessObject.MOD_ICS, ACL_AccessLevel.ACL_List)]
        public List<Model.InvoiceExportCollectionSetting> Search(int OFF_Id, bool activeOnly)
        {
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_ics2_get_all", "OFF_Id", OFF_Id, "activeOnly", activeOnly);
            List<Model.InvoiceExportCollectionSetting> list = new List<Model.InvoiceExportCollectionSetting>();
            // Maps each row of the first table through LoadAsSearchResult, the same way
            // EconomicUnit1.FillModelList does. No rows give an empty list, never null.
            foreach (DataRow dRow in ds.Tables[0].Rows)
            {
                Model.InvoiceExportCollectionSetting mod = new Model.InvoiceExportCollectionSetting();
                mod.LoadAsSearchResult(dRow);
                list.Add(mod);
            }
            return list;
        }
        [MethodAccess(AOB_AccessObject.MOD_ICS, ACL_AccessLevel.ACL_List)]
        public bool SetActive(int OFF_Id, int ICS_Id, bool isActive)
        {
            return _databaseAccess.ExecuteNonQuery("k2_ics2_set_active", "OFF_Id", OFF_Id, "ICS_Id", ICS_Id, "Active", isActive);
        }
        [MethodAccess(AOB_AccessObject.MOD_ICS, ACL_AccessLevel.ACL_List)]
        public bool SetDefault(int OFF_Id, int ICS_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_ics2_set_default", "OFF_Id", OFF_Id, "ICS_Id", ICS_Id);
        }

        [MethodAccess(AOB_AccessObject.MOD_ICS, ACL_AccessLevel.ACL_List)]
        public Model.InvoiceExportCollectionSetting GetSingle(int OFF_Id, int ICS_Id)
        {
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_ics2_get_single", "OFF_Id", OFF_Id, "ICS_Id", ICS_Id);
            Model.InvoiceExportCollectionSetting mod = new Model.InvoiceExportCollectionSetting();
            // ICS_Id 0 yields a new model holding only OFF_Id, so GetSingle(3, 0) returns OFF_Id 3
            // with nothing loaded. Any other id needs a row in the first table, because Rows[0]
            // throws when the table is empty.
            if (ICS_Id == 0)
            {
                mod.OFF_Id = OFF_Id;
            }
            else
            {
                mod.Load(ds.Tables[0].Rows[0]);
            }
            return mod;
        }

        [MethodAccess(AOB_AccessObject.MOD_ICS, ACL_AccessLevel.Update)]
        [ReferenceIdValue]
        public void Save(Model.InvoiceExportCollectionSetting mod)
        {
            // The scalar from k2_ics2_save replaces mod.ICS_Id on the caller's object, so a model
            // saved with ICS_Id 0 afterwards holds the returned id. The direct cast throws if that
            // value is null or not an int.
            mod.ICS_Id = (int)_databaseAccess.ExecuteScalar("k2_ics2_save", "OFF_Id", mod.OFF_Id, "ICS_Id", mod.ICS_Id, "ICS_Name", mod.ICS_Name, "ICS_Descr", mod.ICS_Descr);
        }

        [MethodAccess(AOB_AccessObject.MOD_ICS, ACL_AccessLevel.Update)]
        public int SaveExport(int OFF_Id, int ICS_Id, int IES_Id, bool Checked)
        {
            // Sends the ICS_Id and IES_Id pair with the Checked flag and returns the scalar passed
            // through Util.CheckForNullInteger.
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_ics_save_export", "OFF_Id", OFF_Id, "IEC_ICS_Id", ICS_Id, "IEC_IES_Id", IES_Id, "Checked", Checked));
        }
        [MethodAccess(AOB_AccessObject.MOD_ICS, ACL_AccessLevel.ACL_List)]
        public DataSet GetExports(int OFF_Id, int ICS_Id)
        {
            // Returns the raw DataSet for this collection's exports, so callers read its columns
            // directly.
            return _databaseAccess.ExecuteDataSet("k2_ics_get_exports", "OFF_Id", OFF_Id, "ICS_Id", ICS_Id);
        }

        [MethodAccess(AOB_AccessObject.MOD_ICS, ACL_AccessLevel.Delete)]
        public bool CheckDelete(int OFF_Id, int ICS_Id)
        {
            // Deletion is allowed when the checked value is 0 or below: a result of 4 gives false,
            // while 0 or -1 gives true. EconomicUnit1.CheckDelete, by contrast, accepts only
            // exactly 0.
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_ics_check_delete", "OFF_Id", OFF_Id, "ICS_Id", ICS_Id)) <= 0;
        }

        [MethodAccess(AOB_AccessObject.MOD_ICS, ACL_AccessLevel.Delete)]
        public bool Delete(int OFF_Id, int ICS_Id)
        {
            // Delete does not call CheckDelete, so a caller that wants the check must run it
            // first.
            return _databaseAccess.ExecuteNonQuery("k2_ics_delete", "OFF_Id", OFF_Id, "ICS_Id", ICS_Id);
        }

        [MethodAccess(AOB_AccessObject.MOD_ICS, ACL_AccessLevel.Update)]
        public bool ChangeOrder(int OFF_Id, int ICS_Id, bool Up)
        {
            return false;
        }

        [MethodAccess(AOB_AccessObject.MOD_ICS, ACL_AccessLevel.Update)]
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return false;
        }
        #endregion
    }
}
