using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Settings;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Settings
{
    /// <summary>
    /// Class for accessing Proof of delivery database table.
    /// </summary>
    public class ProofOfDeliveryTimeLimit : IEditorDataAccess, IProofOfDeliveryTimeLimit, IDatabaseAccesssProperty
    {
        /// <summary>
        /// Database access object to use instead of creating a new one.
        /// </summary>
        private readonly IDatabaseAccess _databaseAccess;


        /// <summary>
        /// Gets the database access object.
        /// </summary>
        /// <value>
        /// The database access.
        /// </value>
        public IDatabaseAccess DatabaseAccess { get { return _databaseAccess; } }


        /// <summary>
        /// The database access object is kept for the lifetime of this instance, and every stored
        /// procedure call below goes through it.
        /// </summary>
        public ProofOfDeliveryTimeLimit(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }


        /// <summary>
        /// Gets a new empty instance for this office.
        /// </summary>
        /// <param name="OFF_Id">The off_ id.</param>
        /// <returns></returns>
        [MethodAccess(AOB_AccessObject.ProofOfDeliveryTimeLimits, ACL_AccessLevel.Read)]
        public PodTimeLimit GetNew(int OFF_Id)
        {
            // Only the office id is set here. PTL_Id keeps its default value, and Save passes that
            // value to k2_ptl_save as the id of the limit to store.
            return new PodTimeLimit { OFF_Id = OFF_Id };
        }


        /// <summary>
        /// sets or unsets an entry as the default.
        /// </summary>
        /// <param name="OFF_Id">The off_ id.</param>
        /// <param name="PTL_Id">The PTL_ id.</param>
        /// <returns></returns>
        [MethodAccess(AOB_AccessObject.ProofOfDeliveryTimeLimits, ACL_AccessLevel.Write)]
        public List<PodType> SetDefault(int OFF_Id, int PTL_Id)
        {
            // The procedure receives the office id and the limit id. Rows returned from it are not
            // read here.
            var ds = _databaseAccess.ExecuteDataSet("k2_ptl_set_default", "OFF_Id", OFF_Id, "PTL_Id", PTL_Id);
            return new List<PodType>();
        }


        /// <summary>
        /// Sets the IsActive property for an object.
        /// </summary>
        /// <param name="OFF_Id">The off_ id.</param>
        /// <param name="PTL_Id">The PTL_ id.</param>
        /// <param name="PTL_Active">if set to <c>true</c> [PTL_ active].</param>
        /// <returns></returns>
        [MethodAccess(AOB_AccessObject.ProofOfDeliveryTimeLimits, ACL_AccessLevel.Write)]
        public bool SetActive(int OFF_Id, int PTL_Id, bool PTL_Active)
        {
            return _databaseAccess.ExecuteNonQuery("k2_ptl_set_active", "OFF_Id", OFF_Id, "PTL_Id", PTL_Id, "PTL_Active", PTL_Active);
        }


        /// <summary>
        /// Checks for the deletability of an object.
        /// </summary>
        /// <param name="OFF_Id">The off_ id.</param>
        /// <param name="PTL_Id">The PTL_ id.</param>
        /// <returns>True: The object is not referenced and can be safely deleted.</returns>
        [MethodAccess(AOB_AccessObject.ProofOfDeliveryTimeLimits, ACL_AccessLevel.Delete)]
        public bool CheckDelete(int OFF_Id, int PTL_Id)
        {
            // The scalar from the check procedure goes through CheckForNullInteger before it is
            // compared. The limit counts as deletable only when that result is exactly zero.
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_ptl_check_delete", "OFF_Id", OFF_Id, "PTL_Id", PTL_Id)) == 0;
        }


        /// <summary>
        /// Deletes the specified object.
        /// </summary>
        /// <param name="OFF_Id">The off_ id.</param>
        /// <param name="PTL_Id">The PTL_ id.</param>
        /// <returns>True: Successful deletion.</returns>
        [MethodAccess(AOB_AccessObject.ProofOfDeliveryTimeLimits, ACL_AccessLevel.Delete)]
        public bool Delete(int OFF_Id, int PTL_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_ptl_delete", "OFF_Id", OFF_Id, "PTL_Id", PTL_Id);
        }


        /// <summary>
        /// Orders an item up or down by 1 step.
        /// </summary>
        /// <param name="OFF_Id">The off_ id.</param>
        /// <param name="PTL_Id">The PTL_ id.</param>
        /// <param name="Up">if set to <c>true</c> [up].</param>
        /// <returns></returns>
        [MethodAccess(AOB_AccessObject.ProofOfDeliveryTimeLimits, ACL_AccessLevel.Write)]
        public bool ChangeOrder(int OFF_Id, int PTL_Id, bool Up)
        {
            // The direction flag is passed to the procedure as Up, so moving by one step is done
            // in the database.
            return _databaseAccess.ExecuteNonQuery("k2_ptl_change_order", "OFF_Id", OFF_Id, "PTL_Id", PTL_Id, "Up", Up);
        }


        /// <summary>
        /// Orders all items alphabetically.
        /// </summary>
        /// <param name="OFF_Id">The off_ id.</param>
        /// <param name="falling">Falling: 1-A; False: A-1</param>
        /// <returns></returns>
        [MethodAccess(AOB_AccessObject.ProofOfDeliveryTimeLimits, ACL_AccessLevel.Write)]
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            // The flag is passed under the parameter name Falling, which differs from the C#
            // parameter name.
            return _databaseAccess.ExecuteNonQuery("k2_ptl_change_order_alpha", "OFF_Id", OFF_Id, "Falling", falling);
        }


        /// <summary>
        /// This method selects a list of all existing objects.
        /// </summary>
        /// <param name="OFF_Id">Office id</param>
        /// <param name="activeOnly">switch to limit list to active items</param>
        /// <returns></returns>
        [MethodAccess(AOB_AccessObject.ProofOfDeliveryTimeLimits, ACL_AccessLevel.Read)]
        public List<PodTimeLimit> Search(int OFF_Id, bool activeOnly)
        {
            // activeOnly is handed to the procedure as is, so any filtering of inactive limits
            // happens in the database.
            var ds = _databaseAccess.ExecuteDataSet("k2_ptl_get_all", "OFF_Id", OFF_Id, "activeOnly", activeOnly);
            return FillModelList(ds);
        }


        /// <summary>
        /// Creates the controller objects from the dataset handed over from the database.
        /// </summary>
        /// <param name="ds">Dataset returned from the database containing these objects.</param>
        /// <returns></returns>
        private static List<PodTimeLimit> FillModelList(DataSet ds)
        {
            var ml = new List<PodTimeLimit>();

            // Only the first result table is read, and each row is loaded through
            // LoadAsSearchResult. An empty table gives an empty list.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                var mod = new PodTimeLimit();
                mod.LoadAsSearchResult(dr);
                ml.Add(mod);
            }
            return ml;
        }


        /// <summary>
        /// Gets a single object.
        /// </summary>
        /// <param name="OFF_Id">The off_ id.</param>
        /// <param name="PTL_Id">The PTL_ id.</param>
        /// <returns></returns>
        [MethodAccess(AOB_AccessObject.ProofOfDeliveryTimeLimits, ACL_AccessLevel.Read)]
        public PodTimeLimit GetSingle(int OFF_Id, int PTL_Id)
        {
            var ds = _databaseAccess.ExecuteDataSet("k2_ptl_get_single", "OFF_Id", OFF_Id, "PTL_Id", PTL_Id);
            var mod = new PodTimeLimit();
            // With PTL_Id 0 no row is read, and a new limit with only the office set is returned.
            // For any other id the first table must hold at least one row, or Rows[0] throws. Time
            // limits have no column rows, so no second table is read.
            if (PTL_Id == 0)
            {
                mod.OFF_Id = OFF_Id;
            }
            else
            {
                mod.Load(ds.Tables[0].Rows[0]);
            }

            return mod;
        }


        /// <summary>
        /// Saves this instance to the database.
        /// </summary>
        [MethodAccess(AOB_AccessObject.ProofOfDeliveryTimeLimits, ACL_AccessLevel.Write)]
        [ReferenceIdValue]
        public void Save(PodTimeLimit mod)
        {
            // Both minute values are saved together with name and description. The direct cast
            // requires the procedure to return an integer id; a null result throws here.
            mod.PTL_Id = (int)_databaseAccess.ExecuteScalar
                (
                    "k2_ptl_save",
                    "OFF_Id", mod.OFF_Id, 
                    "PTL_Id", mod.PTL_Id,
                    "PTL_Name", mod.PTL_Name,
                    "PTL_Descr", mod.PTL_Descr,
                    "PTL_MinutesAfterCompletion", mod.PTL_MinutesAfterCompletion,
                    "PTL_MinutesAfterOrdering", mod.PTL_MinutesAfterOrdering
                    );
        }
    }
}
