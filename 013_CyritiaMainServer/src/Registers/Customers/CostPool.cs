/*
 * Gives data access for cost pools within one office. Every operation passes the office id, and
 * where it applies the pool id, to a named stored procedure through the injected IDatabaseAccess
 * and maps the reply back. Reads come back as a DataSet whose first table becomes models, and
 * writes report success as a bool. Save writes the id returned by the database onto the model it
 * was given. The class keeps no state beyond the database access object, and nothing in it makes
 * CheckDelete run before Delete.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Registers.Customers;
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Server.Registers.Customers
{
    public class CostPool : IEditorDataAccess, ICostPool, IDatabaseAccesssProperty
    {
        /// <summary>
        /// Set once in the constructor and used by every method; DatabaseAccess exposes the same
        /// instance to outside callers.
        /// </summary>
        private readonly IDatabaseAccess _databaseAccess;
        public IDatabaseAccess DatabaseAccess => _databaseAccess;

        public CostPool(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        /// <summary>
        /// Builds an unsaved pool bound to the office without touching the database, so the pool id
        /// keeps its default value until Save assigns one.
        /// </summary>
        [MethodAccess(Tables.AOB_AccessObject.CostPool, Tables.ACL_AccessLevel.Access)]
        [MethodAccess(Tables.AOB_AccessObject.Productions, Tables.ACL_AccessLevel.Access)]
        [MethodAccess(Tables.AOB_AccessObject.IndirectTime, Tables.ACL_AccessLevel.Change)]
        [MethodAccess(Tables.AOB_AccessObject.ReportedTime, Tables.ACL_AccessLevel.Change)]
        public Model.CostPool GetNew(int OFF_Id)
        {
            return new Model.CostPool { OFF_Id = OFF_Id };
        }

        [MethodAccess(Tables.AOB_AccessObject.CostPool, Tables.ACL_AccessLevel.Access)]
        public List<Model.CostPool> SetDefault(int OFF_Id, int CCP_Id)
        {
            // The set-default procedure runs for the given office and pool, but the DataSet it
            // returns is never read.
            var ds = _databaseAccess.ExecuteDataSet("k2_ccp_set_default", [
                                                                                                "OFF_Id", OFF_Id,
                                                                                                "CCP_Id", CCP_Id]);
            // The caller always receives a new empty list, whatever the procedure did.
            return new List<Model.CostPool>();
        }

        [MethodAccess(Tables.AOB_AccessObject.CostPool, Tables.ACL_AccessLevel.Access)]
        public bool SetActive(int OFF_Id, int CCP_Id, bool CCP_Active)
        {
            // The same procedure handles both switching a pool on and switching it off; the bool
            // from ExecuteNonQuery is passed straight back.
            return _databaseAccess.ExecuteNonQuery("k2_ccp_set_active", [
                                                                                      "OFF_Id", OFF_Id,
                                                                                      "CCP_Id", CCP_Id,
                                                                                      "CCP_Active", CCP_Active]);
        }

        [MethodAccess(Tables.AOB_AccessObject.CostPool, Tables.ACL_AccessLevel.Remove)]
        public bool CheckDelete(int OFF_Id, int CCP_Id)
        {
            // The scalar from the check procedure goes through Util.CheckForNullInteger before it
            // is compared.
            var sc = Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_ccp_check_delete", [
                                                                                                "OFF_Id", OFF_Id,
                                                                                                "CCP_Id", CCP_Id]));
            // Only an exact 0 allows removal. A result of 1 or 3, for example, returns false.
            return sc == 0;
        }

        [MethodAccess(Tables.AOB_AccessObject.CostPool, Tables.ACL_AccessLevel.Remove)]
        public bool Delete(int OFF_Id, int CCP_Id)
        {
            // Delete runs its procedure directly without calling CheckDelete, so a caller that
            // wants the check must call it first.
            return _databaseAccess.ExecuteNonQuery("k2_ccp_delete", [
                                                                                      "OFF_Id", OFF_Id,
                                                                                      "CCP_Id", CCP_Id]);
        }

        [MethodAccess(Tables.AOB_AccessObject.CostPool, Tables.ACL_AccessLevel.Change)]
        public bool ChangeOrder(int OFF_Id, int CCP_Id, bool Up)
        {
            // Moves one pool within the office's sort order. Up picks the direction, and the
            // procedure does the reordering itself.
            return _databaseAccess.ExecuteNonQuery("k2_ccp_change_order", [
                                                                                      "OFF_Id", OFF_Id,
                                                                                      "CCP_Id", CCP_Id,
                                                                                      "Up", Up]);
        }

        [MethodAccess(Tables.AOB_AccessObject.CostPool, Tables.ACL_AccessLevel.Change)]
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            // Reorders every pool of the office in a single call, with falling passed on as the
            // Falling parameter.
            return _databaseAccess.ExecuteNonQuery("k2_ccp_change_order_alpha", [
                                                                                      "OFF_Id", OFF_Id,
                                                                                      "Falling", falling]);
        }

        [MethodAccess(Tables.AOB_AccessObject.CostPool, Tables.ACL_AccessLevel.Access)]
        public List<Model.CostPool> Search(int OFF_Id, bool activeOnly)
        {
            // activeOnly is forwarded to the procedure unchanged, and FillModelList maps the rows
            // that come back.
            var ds = _databaseAccess.ExecuteDataSet("k2_ccp_get_all", [
                                                                                                "OFF_Id", OFF_Id,
                                                                                                "activeOnly", activeOnly]);
            return FillModelList(ds);
        }

        /// <summary>
        /// Reads only the first table of the DataSet and builds one model per row with
        /// LoadAsSearchResult, keeping the row order. An empty table gives an empty list, while a
        /// DataSet with no tables makes Tables[0] throw.
        /// </summary>
        private static List<Model.CostPool> FillModelList(DataSet ds)
        {
            var retVal = new List<Model.CostPool>();
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                var mod = new Model.CostPool();
                mod.LoadAsSearchResult(dr);
                retVal.Add(mod);
            }
            return retVal;
        }

        [MethodAccess(Tables.AOB_AccessObject.CostPool, Tables.ACL_AccessLevel.Access)]
        public Model.CostPool GetSingle(int OFF_Id, int CCP_Id)
        {
            // The query runs even when CCP_Id is 0, but in that case its rows are ignored.
            var ds = _databaseAccess.ExecuteDataSet("k2_ccp_get_single", [
                                                                                                "OFF_Id", OFF_Id,
                                                                                                "CCP_Id", CCP_Id]);
            var retVal = new Model.CostPool();
            // Id 0 stands for a new pool, so the method returns an empty model bound to the
            // office, matching what GetNew returns.
            if (CCP_Id == 0)
            {
                retVal.OFF_Id = OFF_Id;
            }
            else
            {
                // For any other id the first row must exist. An empty result makes Rows[0] throw
                // rather than return null.
                retVal.Load(ds.Tables[0].Rows[0]);
            }
            return retVal;
        }

        /// <summary>
        /// One procedure stores the model, and the id it returns replaces mod.CCP_Id. A pool passed
        /// in with id 0 and answered with 17, for example, leaves here with CCP_Id 17.
        /// </summary>
        [ReferenceIdValue]
        [MethodAccess(Tables.AOB_AccessObject.CostPool, Tables.ACL_AccessLevel.Change)]
        [MethodAccess(Tables.AOB_AccessObject.IndirectTime, Tables.ACL_AccessLevel.Change)]
        [MethodAccess(Tables.AOB_AccessObject.ReportedTime, Tables.ACL_AccessLevel.Change)]
        public void Save(Model.CostPool mod)
        {
            // The unboxing cast needs the scalar to be an int. A null or DBNull reply throws
            // before mod is changed.
            mod.CCP_Id = (int)_databaseAccess.ExecuteScalar("k2_ccp_save", [
                                                                                      "OFF_Id", mod.OFF_Id,
                                                                                      "CCP_Id", mod.CCP_Id,
                                                                                      "CCP_Descr", mod.CCP_Descr,
                                                                                      "CCP_Name", mod.CCP_Name]);
        }
    }
}
