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
    public class PODSetting : IEditorDataAccess, IPODSetting, IDatabaseAccesssProperty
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
        /// procedure call below goes through it. The DatabaseAccess property exposes the same
        /// object.
        /// </summary>
        public PODSetting(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }


        /// <summary>
        /// Gets a new empty instance for this office.
        /// </summary>
        /// <param name="OFF_Id">The off_ id.</param>
        /// <returns></returns>
        [MethodAccess(AOB_AccessObject.ProofOfDeliverySetup, ACL_AccessLevel.Read)]
        public PodSetting GetNew(int OFF_Id)
        {
            // Only the office id is set here. POS_Id keeps its default value, and Save passes that
            // value to k2_pos_save as the id of the setup to store.
            return new PodSetting { OFF_Id = OFF_Id };
        }


        /// <summary>
        /// sets or unsets an entry as the default.
        /// </summary>
        /// <param name="OFF_Id">The off_ id.</param>
        /// <param name="POS_Id">The POS_ id.</param>
        /// <returns></returns>
        [MethodAccess(AOB_AccessObject.ProofOfDeliverySetup, ACL_AccessLevel.Write)]
        public List<PodSetting> SetDefault(int OFF_Id, int POS_Id)
        {
            // The procedure receives the office id and the setup id. Rows returned from it are not
            // read here.
            var ds = _databaseAccess.ExecuteDataSet("k2_pos_set_default", "OFF_Id", OFF_Id, "POS_Id", POS_Id);
            return new List<PodSetting>();
        }


        /// <summary>
        /// Sets the IsActive property for an object.
        /// </summary>
        /// <param name="OFF_Id">The off_ id.</param>
        /// <param name="POS_Id">The POS_ id.</param>
        /// <param name="POS_Active">if set to <c>true</c> [POS_ active].</param>
        /// <returns></returns>
        [MethodAccess(AOB_AccessObject.ProofOfDeliverySetup, ACL_AccessLevel.Write)]
        public bool SetActive(int OFF_Id, int POS_Id, bool POS_Active)
        {
            // The active flag is passed to the procedure unchanged. The result reports whether the
            // non-query call succeeded.
            return _databaseAccess.ExecuteNonQuery("k2_pos_set_active", "OFF_Id", OFF_Id, "POS_Id", POS_Id, "POS_Active", POS_Active);
        }


        /// <summary>
        /// Checks for the deletability of an object.
        /// </summary>
        /// <param name="OFF_Id">The off_ id.</param>
        /// <param name="POS_Id">The POS_ id.</param>
        /// <returns>True: The object is not referenced and can be safely deleted.</returns>
        [MethodAccess(AOB_AccessObject.ProofOfDeliverySetup, ACL_AccessLevel.Delete)]
        public bool CheckDelete(int OFF_Id, int POS_Id)
        {
            // The scalar from the check procedure goes through CheckForNullInteger before it is
            // compared. The setup counts as deletable only when that result is exactly zero.
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_pos_check_delete", "OFF_Id", OFF_Id, "POS_Id", POS_Id)) == 0;
        }


        /// <summary>
        /// Deletes the specified object.
        /// </summary>
        /// <param name="OFF_Id">The off_ id.</param>
        /// <param name="POS_Id">The POS_ id.</param>
        /// <returns>True: Successful deletion.</returns>
        [MethodAccess(AOB_AccessObject.ProofOfDeliverySetup, ACL_AccessLevel.Delete)]
        public bool Delete(int OFF_Id, int POS_Id)
        {
            // Deletion is done entirely by the stored procedure, scoped by office id and setup id.
            // Callers can use CheckDelete first to learn whether the setup is still referenced.
            return _databaseAccess.ExecuteNonQuery("k2_pos_delete", "OFF_Id", OFF_Id, "POS_Id", POS_Id);
        }


        /// <summary>
        /// Orders an item up or down by 1 step.
        /// </summary>
        /// <param name="OFF_Id">The off_ id.</param>
        /// <param name="POS_Id">The POS_ id.</param>
        /// <param name="Up">if set to <c>true</c> [up].</param>
        /// <returns></returns>
        [MethodAccess(AOB_AccessObject.ProofOfDeliverySetup, ACL_AccessLevel.Write)]
        public bool ChangeOrder(int OFF_Id, int POS_Id, bool Up)
        {
            return false;
        }


        /// <summary>
        /// Orders all items alphabetically.
        /// </summary>
        /// <param name="OFF_Id">The off_ id.</param>
        /// <param name="falling">Falling: 1-A; False: A-1</param>
        /// <returns></returns>
        [MethodAccess(AOB_AccessObject.ProofOfDeliverySetup, ACL_AccessLevel.Write)]
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return false;
        }


        /// <summary>
        /// This method selects a list of all existing objects.
        /// </summary>
        /// <param name="OFF_Id">Office id</param>
        /// <param name="activeOnly">switch to limit list to active items</param>
        /// <returns></returns>
        [MethodAccess(AOB_AccessObject.ProofOfDeliverySetup, ACL_AccessLevel.Read)]
        public List<PodSetting> Search(int OFF_Id, bool activeOnly)
        {
            // activeOnly is handed to the procedure as is, so any filtering of inactive setups
            // happens in the database.
            var ds = _databaseAccess.ExecuteDataSet("k2_pos_get_all", "OFF_Id", OFF_Id, "activeOnly", activeOnly);
            return FillModelList(ds);
        }


        /// <summary>
        /// Creates the controller objects from the dataset handed over from the database.
        /// </summary>
        /// <param name="ds">Dataset returned from the database containing these objects.</param>
        /// <returns></returns>
        private static List<PodSetting> FillModelList(DataSet ds)
        {
            var ml = new List<PodSetting>();

            // Only the first result table is read. Each row is loaded through LoadAsSearchResult
            // rather than Load, so entries hold search-result fields only. An empty table gives an
            // empty list.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                var mod = new PodSetting();
                mod.LoadAsSearchResult(dr);
                ml.Add(mod);
            }
            return ml;
        }


        /// <summary>
        /// Gets a single object.
        /// </summary>
        /// <param name="OFF_Id">The off_ id.</param>
        /// <param name="POS_Id">The POS_ id.</param>
        /// <returns></returns>
        [MethodAccess(AOB_AccessObject.ProofOfDeliverySetup, ACL_AccessLevel.Read)]
        public PodSetting GetSingle(int OFF_Id, int POS_Id)
        {
            // The procedure is called even when POS_Id is 0, because the column rows read further
            // down come from its second result table.
            var ds = _databaseAccess.ExecuteDataSet("k2_pos_get_single", "OFF_Id", OFF_Id, "POS_Id", POS_Id);
            var mod = new PodSetting();
            // With POS_Id 0 no header row is read, and a new setup with only the office set is
            // returned. For any other id the first table must hold at least one row, or Rows[0]
            // throws.
            if (POS_Id == 0)
            {
                mod.OFF_Id = OFF_Id;
            }
            else
            {
                mod.Load(ds.Tables[0].Rows[0]);
            }

            // Column rows come from the second result table and are added to Columns in the order
            // the procedure returns them.
            foreach (DataRow dr in ds.Tables[1].Rows)
            {
                var pod = new PodColumnControlSetting();
                pod.Load(dr);

                mod.Columns.Add(pod);
            }

            return mod;
        }


        /// <summary>
        /// Saves this instance to the database.
        /// </summary>
        [MethodAccess(AOB_AccessObject.ProofOfDeliverySetup, ACL_AccessLevel.Write)]
        [ReferenceIdValue]
        public void Save(PodSetting mod)
        {
            // The header is saved before the columns because its returned scalar is the setup id
            // every column row needs. The direct cast requires the procedure to return an integer;
            // a null result throws here.
            mod.POS_Id = (int)_databaseAccess.ExecuteScalar
                (
                    "k2_pos_save",
                    "OFF_Id", mod.OFF_Id, 
                    "POS_Id", mod.POS_Id,
                    "POS_Name", mod.POS_Name,
                    "POS_Descr", mod.POS_Descr
                    );


            foreach (var x in mod.Columns)
            {
                // Every column receives the setup id, including columns about to be deleted. This
                // way columns of a setup created in this call point at its new id.
                x.PDO_POS_Id = mod.POS_Id;
                // Only the Save and Delete actions reach the database. A column with any other
                // action is left untouched apart from its setup id.
                switch (x.SaveAction)
                {
                    case PodSetting.SaveActions.Save:
                        // The returned id is written back into the column, so the model holds the
                        // id the procedure reports for that row.
                        x.PDO_Id = (int) _databaseAccess.ExecuteScalar
                            (
                                "k2_pos_save_column",
                                "OFF_Id", x.OFF_Id, 
                                "PDO_Id", x.PDO_Id,
                                "PDO_PDC_Id", x.PDO_PDC_Id,
                                "PDO_POS_Id", x.PDO_POS_Id,
                                "PDO_Width", x.PDO_Width,
                                "PDO_Order", x.PDO_Order
                            );
                        break;
                    case PodSetting.SaveActions.Delete:
                        _databaseAccess.ExecuteNonQuery
                            (
                                "k2_pos_delete_column",
                                "OFF_Id", x.OFF_Id, 
                                "PDO_Id", x.PDO_Id
                            );
                        // After deletion the id is reset to 0, so the in-memory column no longer
                        // carries the id of the removed row.
                        x.PDO_Id = 0;
                        break;
                }
            }
        }

        [MethodAccess(AOB_AccessObject.ProofOfDeliverySetup, ACL_AccessLevel.Write)]
        public int SaveColumnOld(int OFF_Id, int PDO_Id, int PDO_PDC_Id, int PDO_POS_Id, int PDO_Order, int PDO_Width)
        {
            // This saves a single column outside Save. Its result goes through CheckForNullInteger
            // rather than a direct int cast.
            return Util.CheckForNullInteger
                (
                    _databaseAccess.ExecuteScalar
                        (
                            "k2_pos_save_column", 
                            "OFF_Id", OFF_Id, 
                            "PDO_Id", PDO_Id, 
                            "PDO_PDC_Id", PDO_PDC_Id, 
                            "PDO_POS_Id", PDO_POS_Id, 
                            "PDO_Order", PDO_Order, 
                            "PDO_Width", PDO_Width
                        ) 
                    );
        }
    }
}
