/*
 * Maps editor operations on customer invoice intervals onto stored procedures through the injected
 * IDatabaseAccess, and every call passes OFF_Id. Search turns the first result table into models
 * through FillModelList, and GetSingle loads one row. GetNew, and GetSingle with id 0, hand back
 * an unsaved model that carries only OFF_Id. Save writes the id returned by the database back into
 * that model. The class keeps no state besides the database access object.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Economy.Invoices;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Economy.Invoices
{
    public class CustomerInvoiceInterval : IEditorDataAccess, ICustomerInvoiceInterval, IDatabaseAccesssProperty
    {
        /// <summary>
        /// Set once by the constructor, used by every database-backed method and exposed through
        /// DatabaseAccess.
        /// </summary>
        private readonly IDatabaseAccess _databaseAccess;

        #region DatabaseAccesssProperty
        public IDatabaseAccess DatabaseAccess { get => _databaseAccess; }
        #endregion

        public CustomerInvoiceInterval(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        /// <summary>
        /// The reordering is done entirely by k2_cii_change_order; this method only forwards the
        /// ids and the Up flag and returns the procedure's bool.
        /// </summary>
        [MethodAccess(AOB_AccessObject.CustomerInterval, ACL_AccessLevel.Edit)]
        public bool ChangeOrder(int OFF_Id, int CII_Id, bool Up)
        {
            return _databaseAccess.ExecuteNonQuery("k2_cii_change_order",
                new object[] { "OFF_Id", OFF_Id, "CII_Id", CII_Id, "Up", Up });
        }

        /// <summary>
        /// Builds the model in memory without calling the database; Save later replaces its CII_Id
        /// with the id the database returns.
        /// </summary>
        [MethodAccess(AOB_AccessObject.CustomerInterval, ACL_AccessLevel.Read)]
        public Model.CustomerInvoiceInterval GetNew(int OFF_Id)
        {
            return new Model.CustomerInvoiceInterval
            {
                OFF_Id = OFF_Id
            };
        }

        [MethodAccess(AOB_AccessObject.CustomerInterval, ACL_AccessLevel.Edit)]
        public List<Model.CustomerInvoiceInterval> SetDefault(int OFF_Id, int CII_Id)
        {
            var ds = _databaseAccess.ExecuteDataSet("k2_cii_set_default", 
                new object[] { "OFF_Id", OFF_Id, "CII_Id", CII_Id, "CII_Default", 0 });
            return new List<Model.CustomerInvoiceInterval>();
        }

        [MethodAccess(AOB_AccessObject.CustomerInterval, ACL_AccessLevel.Edit)]
        public bool SetActive(int OFF_Id, int CII_Id, bool CII_Active)
        {
            return _databaseAccess.ExecuteNonQuery("k2_cii_set_active",
                new object[] { "OFF_Id", OFF_Id, "CII_Id", CII_Id, "CII_Active", CII_Active });
        }

        /// <summary>
        /// Returns true only when the integer derived from the scalar is exactly 0. Delete does not
        /// call this itself, so the check is left to the caller.
        /// </summary>
        [MethodAccess(AOB_AccessObject.CustomerInterval, ACL_AccessLevel.ReadOnly)]
        public bool CheckDelete(int OFF_Id, int CII_Id)
        {
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar(
                "k2_cii_check_delete",
                new object[] { "OFF_Id", OFF_Id, "CII_Id", CII_Id })) == 0;
        }

        [MethodAccess(AOB_AccessObject.CustomerInterval, ACL_AccessLevel.Edit)]
        public bool Delete(int OFF_Id, int CII_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_cii_delete",
                new object[] { "OFF_Id", OFF_Id, "CII_Id", CII_Id });
        }

        /// <summary>
        /// Acts on the whole list for the OFF_Id rather than on one interval; falling is forwarded
        /// as Falling.
        /// </summary>
        [MethodAccess(AOB_AccessObject.CustomerInterval, ACL_AccessLevel.Edit)]
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return _databaseAccess.ExecuteNonQuery("k2_cii_change_order_alpha",
                new object[] { "OFF_Id", OFF_Id, "Falling", falling });
        }

        [MethodAccess(AOB_AccessObject.CustomerInterval, ACL_AccessLevel.Read)]
        public List<Model.CustomerInvoiceInterval> Search(int OFF_Id, bool activeOnly)
        {
            // activeOnly is forwarded unchanged, so any filtering happens in the procedure, not
            // here.
            var ds = _databaseAccess.ExecuteDataSet("k2_cii_get_all",
                new object[] { "OFF_Id", OFF_Id, "activeOnly", activeOnly });
            return FillModelList(ds);
        }

        /// <summary>
        /// Reads only ds.Tables[0] and builds one model per row, in the order the procedure
        /// returned them, using LoadAsSearchResult rather than Load; an empty table yields an empty
        /// list.
        /// </summary>
        private static List<Model.CustomerInvoiceInterval> FillModelList(System.Data.DataSet ds)
        {
            var lst = new List<Model.CustomerInvoiceInterval>();
            foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
            {
                var mod = new Model.CustomerInvoiceInterval();
                mod.LoadAsSearchResult(dr); lst.Add(mod);
            }
            return lst;
        }

        [MethodAccess(AOB_AccessObject.CustomerInterval, ACL_AccessLevel.Read)]
        public Model.CustomerInvoiceInterval GetSingle(int OFF_Id, int CII_Id)
        {
            // The procedure runs even for CII_Id 0, but in that case its result is ignored.
            var ds = _databaseAccess.ExecuteDataSet("k2_cii_get_single",
                new object[] { "OFF_Id", OFF_Id, "CII_Id", CII_Id });
            var mod = new Model.CustomerInvoiceInterval();
            // Id 0 returns a blank model with only OFF_Id set, matching GetNew. Any other id needs
            // at least one row, because Rows[0] on an empty table throws IndexOutOfRangeException.
            if (CII_Id == 0)
                mod.OFF_Id = OFF_Id;
            else
                mod.Load(ds.Tables[0].Rows[0]);
            return mod;
        }

        [MethodAccess(AOB_AccessObject.CustomerInterval, ACL_AccessLevel.Edit)]
        [ReferenceIdValue]
        public void Save(Model.CustomerInvoiceInterval mod)
        {
            // The returned scalar becomes the model's CII_Id, so after a first save the caller's
            // model carries the database id. The unboxing cast needs a boxed int, and a null or
            // other type throws.
            mod.CII_Id = (int)_databaseAccess.ExecuteScalar("k2_cii_save",
                new object[] { "OFF_Id", mod.OFF_Id, "CII_Id", mod.CII_Id, "CII_Name", mod.CII_Name,
                    "CII_Descr", mod.CII_Descr });

        }
    }
}
