/*
 * Gives data access for customer categories inside one office. Each public method sends the office
 * id, and usually the category id, to its own stored procedure through the shared IDatabaseAccess.
 * Lists are built from the first table of the returned DataSet, single records from its first row,
 * and updates return the procedure's bool. Save copies the id the database returns back onto the
 * model, so a category created with id 0 carries its real id afterwards. The class holds no state
 * of its own apart from the database access object.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Registers.Customers;
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Server.Registers.Customers
{
    public class CustomerCategory : IEditorDataAccess, ICustomerCategory, IDatabaseAccesssProperty
    {
        /// <summary>
        /// Assigned once in the constructor and read by every data method; the DatabaseAccess
        /// property exposes the same instance.
        /// </summary>
        private readonly IDatabaseAccess _databaseAccess;
        public IDatabaseAccess DatabaseAccess => _databaseAccess;

        public CustomerCategory(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        /// <summary>
        /// No database call is made; the new category is only bound to the office and keeps its
        /// default id until Save runs.
        /// </summary>
        [MethodAccess(Tables.AOB_AccessObject.CustomerCategory, Tables.ACL_AccessLevel.Access)]
        [MethodAccess(Tables.AOB_AccessObject.Productions, Tables.ACL_AccessLevel.Access)]
        public Model.CustomerCategory GetNew(int OFF_Id)
        {
            return new Model.CustomerCategory { OFF_Id = OFF_Id };
        }

        [MethodAccess(Tables.AOB_AccessObject.CustomerCategory, Tables.ACL_AccessLevel.Access)]
        public List<Model.CustomerCategory> SetDefault(int OFF_Id, int CUC_Id)
        {
            // The procedure's DataSet is not read after the call.
            var ds = _databaseAccess.ExecuteDataSet("k2_cuc_set_default", [
                                                                                                "OFF_Id", OFF_Id,
                                                                                                "CUC_Id", CUC_Id]);
            // A new empty list is returned no matter what the procedure changed.
            return new List<Model.CustomerCategory>();
        }

        [MethodAccess(Tables.AOB_AccessObject.CustomerCategory, Tables.ACL_AccessLevel.Access)]
        public bool SetActive(int OFF_Id, int CUC_Id, bool CUC_Active)
        {
            // One procedure serves both activation and deactivation, chosen by CUC_Active; the
            // bool from ExecuteNonQuery is returned as is.
            return _databaseAccess.ExecuteNonQuery("k2_cuc_set_active", [
                                                                                      "OFF_Id", OFF_Id,
                                                                                      "CUC_Id", CUC_Id,
                                                                                      "CUC_Active", CUC_Active]);
        }

        [MethodAccess(Tables.AOB_AccessObject.CustomerCategory, Tables.ACL_AccessLevel.Remove)]
        public bool CheckDelete(int OFF_Id, int CUC_Id)
        {
            // The check procedure's scalar is passed through Util.CheckForNullInteger before the
            // comparison below.
            var sc = Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_cuc_check_delete", [
                                                                                                "OFF_Id", OFF_Id,
                                                                                                "CUC_Id", CUC_Id]));
            // Removal is allowed only when the value is exactly 0. A value of 2, for example,
            // returns false.
            return sc == 0;
        }

        [MethodAccess(Tables.AOB_AccessObject.CustomerCategory, Tables.ACL_AccessLevel.Remove)]
        public bool Delete(int OFF_Id, int CUC_Id)
        {
            // Delete does not call CheckDelete itself, so the check is up to the caller.
            return _databaseAccess.ExecuteNonQuery("k2_cuc_delete", [
                                                                                      "OFF_Id", OFF_Id,
                                                                                      "CUC_Id", CUC_Id]);
        }

        [MethodAccess(Tables.AOB_AccessObject.CustomerCategory, Tables.ACL_AccessLevel.Change)]
        public bool ChangeOrder(int OFF_Id, int CUC_Id, bool Up)
        {
            // Shifts one category in the office's sort order. Up chooses the direction, and the
            // actual reordering happens inside the procedure.
            return _databaseAccess.ExecuteNonQuery("k2_cuc_change_order", [
                                                                                      "OFF_Id", OFF_Id,
                                                                                      "CUC_Id", CUC_Id,
                                                                                      "Up", Up]);
        }

        [MethodAccess(Tables.AOB_AccessObject.CustomerCategory, Tables.ACL_AccessLevel.Change)]
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            // Reorders all categories of the office in one call; falling travels as the Falling
            // parameter.
            return _databaseAccess.ExecuteNonQuery("k2_cuc_change_order_alpha", [
                                                                                      "OFF_Id", OFF_Id,
                                                                                      "Falling", falling]);
        }

        [MethodAccess(Tables.AOB_AccessObject.CustomerCategory, Tables.ACL_AccessLevel.Access)]
        public List<Model.CustomerCategory> Search(int OFF_Id, bool activeOnly)
        {
            // activeOnly goes to the procedure unchanged, and the resulting rows are mapped by
            // FillModelList.
            var ds = _databaseAccess.ExecuteDataSet("k2_cuc_get_all", [
                                                                                                "OFF_Id", OFF_Id,
                                                                                                "activeOnly", activeOnly]);
            return FillModelList(ds);
        }

        /// <summary>
        /// Uses only Tables[0] and creates one model per row through LoadAsSearchResult, in row
        /// order. Zero rows give an empty list, and a DataSet without tables throws.
        /// </summary>
        private static List<Model.CustomerCategory> FillModelList(DataSet ds)
        {
            var retVal = new List<Model.CustomerCategory>();
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                var mod = new Model.CustomerCategory();
                mod.LoadAsSearchResult(dr);
                retVal.Add(mod);
            }
            return retVal;
        }

        [MethodAccess(Tables.AOB_AccessObject.CustomerCategory, Tables.ACL_AccessLevel.Access)]
        public Model.CustomerCategory GetSingle(int OFF_Id, int CUC_Id)
        {
            // The query is sent even when CUC_Id is 0, although its result is then ignored.
            var ds = _databaseAccess.ExecuteDataSet("k2_cuc_get_single", [
                                                                                                "OFF_Id", OFF_Id,
                                                                                                "CUC_Id", CUC_Id]);
            var retVal = new Model.CustomerCategory();
            // An id of 0 means a category not yet saved, so an empty model tied to the office
            // comes back, as from GetNew.
            if (CUC_Id == 0)
            {
                retVal.OFF_Id = OFF_Id;
            }
            else
            {
                // Any non-zero id needs at least one returned row; without one, Rows[0] throws
                // instead of yielding null.
                retVal.Load(ds.Tables[0].Rows[0]);
            }
            return retVal;
        }

        /// <summary>
        /// The save procedure's returned id overwrites mod.CUC_Id. A category sent with id 0 and
        /// answered with 9, for example, ends with CUC_Id 9.
        /// </summary>
        [ReferenceIdValue]
        [MethodAccess(Tables.AOB_AccessObject.CustomerCategory, Tables.ACL_AccessLevel.Change)]
        public void Save(Model.CustomerCategory mod)
        {
            // The cast needs an int result; a null or DBNull scalar throws before mod is modified.
            mod.CUC_Id = (int)_databaseAccess.ExecuteScalar("k2_cuc_save", [
                                                                                      "OFF_Id", mod.OFF_Id,
                                                                                      "CUC_Id", mod.CUC_Id,
                                                                                      "CUC_Descr", mod.CUC_Descr,
                                                                                      "CUC_Name", mod.CUC_Name]);
        }
    }
}
