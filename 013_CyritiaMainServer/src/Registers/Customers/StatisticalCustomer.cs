/*
 * Gives data access for statistical customer groups in one office, working on
 * CustomerStatisticalGroup models and checked against the SubProjectGroup access object. Each
 * method forwards the office id, and where needed the group id, to a dedicated stored procedure
 * through IDatabaseAccess. Searches map the first result table into models, GetSingle loads the
 * first row, and Save puts the database's returned id back on the model. Apart from the injected
 * database access object there is no shared state, and the class does not enforce any call order
 * between CheckDelete and Delete.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Registers.Customers;
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Server.Registers.Customers
{
    public class StatisticalCustomer : IEditorDataAccess, IStatisticalCustomer, IDatabaseAccesssProperty
    {
        /// <summary>
        /// Set by the constructor and used by every data method; the DatabaseAccess property
        /// exposes the same instance to callers.
        /// </summary>
        private readonly IDatabaseAccess _databaseAccess;
        public IDatabaseAccess DatabaseAccess => _databaseAccess;

        public StatisticalCustomer(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        /// <summary>
        /// Creates an unsaved group bound to the office without any database work, so its id stays
        /// at the default until saved.
        /// </summary>
        [MethodAccess(Tables.AOB_AccessObject.SubProjectGroup, Tables.ACL_AccessLevel.Access)]
        [MethodAccess(Tables.AOB_AccessObject.Productions, Tables.ACL_AccessLevel.Access)]
        public CustomerStatisticalGroup GetNew(int OFF_Id)
        {
            return new CustomerStatisticalGroup { OFF_Id = OFF_Id };
        }

        [MethodAccess(Tables.AOB_AccessObject.SubProjectGroup, Tables.ACL_AccessLevel.Access)]
        public List<CustomerStatisticalGroup> SetDefault(int OFF_Id, int CSG_Id)
        {
            // The returned DataSet is never inspected after the procedure runs.
            var ds = _databaseAccess.ExecuteDataSet("k2_csg_set_default", [
                                                                                                "OFF_Id", OFF_Id,
                                                                                                "CSG_Id", CSG_Id]);
            // The result is always a fresh empty list, regardless of what the procedure did.
            return new List<CustomerStatisticalGroup>();
        }

        [MethodAccess(Tables.AOB_AccessObject.SubProjectGroup, Tables.ACL_AccessLevel.Access)]
        public bool SetActive(int OFF_Id, int CSG_Id, bool CSG_Active)
        {
            // CSG_Active selects activation or deactivation within the same procedure, and its
            // bool result is passed through unchanged.
            return _databaseAccess.ExecuteNonQuery("k2_csg_set_active", [
                                                                                      "OFF_Id", OFF_Id,
                                                                                      "CSG_Id", CSG_Id,
                                                                                      "CSG_Active", CSG_Active]);
        }

        [MethodAccess(Tables.AOB_AccessObject.SubProjectGroup, Tables.ACL_AccessLevel.Remove)]
        public bool CheckDelete(int OFF_Id, int CSG_Id)
        {
            // The check result goes through Util.CheckForNullInteger before it is compared below.
            var sc = Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_csg_check_delete", [
                                                                                                "OFF_Id", OFF_Id,
                                                                                                "CSG_Id", CSG_Id]));
            // Only 0 permits deletion; a value such as 4 returns false.
            return sc == 0;
        }

        [MethodAccess(Tables.AOB_AccessObject.SubProjectGroup, Tables.ACL_AccessLevel.Remove)]
        public bool Delete(int OFF_Id, int CSG_Id)
        {
            // No CheckDelete call happens here, so callers must run the check themselves if they
            // need it.
            return _databaseAccess.ExecuteNonQuery("k2_csg_delete", [
                                                                                      "OFF_Id", OFF_Id,
                                                                                      "CSG_Id", CSG_Id]);
        }

        [MethodAccess(Tables.AOB_AccessObject.SubProjectGroup, Tables.ACL_AccessLevel.Change)]
        public bool ChangeOrder(int OFF_Id, int CSG_Id, bool Up)
        {
            // Moves one group in the office's ordering. Up gives the direction, and the procedure
            // carries out the move.
            return _databaseAccess.ExecuteNonQuery("k2_csg_change_order", [
                                                                                      "OFF_Id", OFF_Id,
                                                                                      "CSG_Id", CSG_Id,
                                                                                      "Up", Up]);
        }

        [MethodAccess(Tables.AOB_AccessObject.SubProjectGroup, Tables.ACL_AccessLevel.Change)]
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            // Reorders every group of the office in one call; falling is sent as the Falling
            // parameter.
            return _databaseAccess.ExecuteNonQuery("k2_csg_change_order_alpha", [
                                                                                      "OFF_Id", OFF_Id,
                                                                                      "Falling", falling]);
        }

        [MethodAccess(Tables.AOB_AccessObject.SubProjectGroup, Tables.ACL_AccessLevel.Access)]
        public List<CustomerStatisticalGroup> Search(int OFF_Id, bool activeOnly)
        {
            // activeOnly is forwarded unchanged, and FillModelList maps whatever rows come back.
            var ds = _databaseAccess.ExecuteDataSet("k2_csg_get_all", [
                                                                                                "OFF_Id", OFF_Id,
                                                                                                "activeOnly", activeOnly]);
            return FillModelList(ds);
        }

        /// <summary>
        /// Maps only the first table, one CustomerStatisticalGroup per row via LoadAsSearchResult,
        /// keeping row order. No rows give an empty list, and no table at all throws.
        /// </summary>
        private static List<CustomerStatisticalGroup> FillModelList(DataSet ds)
        {
            var retVal = new List<CustomerStatisticalGroup>();
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                var mod = new CustomerStatisticalGroup();
                mod.LoadAsSearchResult(dr);
                retVal.Add(mod);
            }
            return retVal;
        }

        [MethodAccess(Tables.AOB_AccessObject.SubProjectGroup, Tables.ACL_AccessLevel.Access)]
        public CustomerStatisticalGroup GetSingle(int OFF_Id, int CSG_Id)
        {
            // The lookup runs even for CSG_Id 0, though its rows are then unused.
            var ds = _databaseAccess.ExecuteDataSet("k2_csg_get_single", [
                                                                                                "OFF_Id", OFF_Id,
                                                                                                "CSG_Id", CSG_Id]);
            var retVal = new CustomerStatisticalGroup();
            // Id 0 marks a group not yet saved, so the method returns an empty model bound to the
            // office, like GetNew.
            if (CSG_Id == 0)
            {
                retVal.OFF_Id = OFF_Id;
            }
            else
            {
                // A non-zero id requires a returned row; an empty result makes Rows[0] throw
                // rather than return null.
                retVal.Load(ds.Tables[0].Rows[0]);
            }
            return retVal;
        }

        /// <summary>
        /// The id returned by the save procedure overwrites mod.CSG_Id. A group saved with id 0 and
        /// answered with 5, for example, now has CSG_Id 5.
        /// </summary>
        [ReferenceIdValue]
        [MethodAccess(Tables.AOB_AccessObject.SubProjectGroup, Tables.ACL_AccessLevel.Change)]
        public void Save(CustomerStatisticalGroup mod)
        {
            // The unboxing cast requires an int; a null or DBNull result throws and leaves mod
            // unchanged.
            mod.CSG_Id = (int)_databaseAccess.ExecuteScalar("k2_csg_save", [
                                                                                      "OFF_Id", mod.OFF_Id,
                                                                                      "CSG_Id", mod.CSG_Id,
                                                                                      "CSG_Descr", mod.CSG_Descr,
                                                                                      "CSG_Name", mod.CSG_Name]);
        }
    }
}
