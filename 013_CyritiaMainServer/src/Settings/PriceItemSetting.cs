using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Settings;
using Cyritia.Main.Utility;
using PriceItemSettingModel = Cyritia.Main.Model.PriceItemSetting;

namespace Cyritia.Main.Server.Settings
{
    /// <summary>
    /// This class gives access to price item column setups per office. Each public method is gated
    /// by MethodAccess on PriceItemsSetup.
    /// </summary>
    public class PriceItemSetting : IEditorDataAccess, IPriceItemSetting, IDatabaseAccesssProperty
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
        public PriceItemSetting(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }


        /// <summary>
        /// Gets a new empty instance for this office.
        /// </summary>
        /// <param name="OFF_Id">The off_ id.</param>
        /// <returns></returns>
        [MethodAccess(AOB_AccessObject.PriceItemsSetup, ACL_AccessLevel.Read)]
        public PriceItemSettingModel GetNew(int OFF_Id)
        {
            // Only the office id is set here. PIS_Id keeps its default value, and Save passes that
            // value to k2_pis_save as the id of the setup to store.
            return new PriceItemSettingModel { OFF_Id = OFF_Id };
        }


        /// <summary>
        /// sets or unsets an entry as the default.
        /// </summary>
        /// <param name="OFF_Id">The off_ id.</param>
        /// <param name="PIS_Id">The PIS_ id.</param>
        /// <returns></returns>
        [MethodAccess(AOB_AccessObject.PriceItemsSetup, ACL_AccessLevel.Read)]
        public List<PriceItemSettingModel> SetDefault(int OFF_Id, int PIS_Id)
        {
            // The procedure receives the office id and the setup id. Rows returned from it are not
            // read here.
            var ds = _databaseAccess.ExecuteDataSet("k2_pis_set_default", "OFF_Id", OFF_Id, "PIS_Id", PIS_Id);
            return new List<PriceItemSettingModel>();
        }


        /// <summary>
        /// Sets the IsActive property for an object.
        /// </summary>
        /// <param name="OFF_Id">The off_ id.</param>
        /// <param name="PIS_Id">The PIS_ id.</param>
        /// <param name="PIS_Active">if set to <c>true</c> [PIS_ active].</param>
        /// <returns></returns>
        [MethodAccess(AOB_AccessObject.PriceItemsSetup, ACL_AccessLevel.Read)]
        public bool SetActive(int OFF_Id, int PIS_Id, bool PIS_Active)
        {
            return _databaseAccess.ExecuteNonQuery("k2_pis_set_active", "OFF_Id", OFF_Id, "PIS_Id", PIS_Id, "PIS_Active", PIS_Active);
        }


        /// <summary>
        /// Checks for the deletability of an object.
        /// </summary>
        /// <param name="OFF_Id">The off_ id.</param>
        /// <param name="PIS_Id">The PIS_ id.</param>
        /// <returns>True: The object is not referenced and can be safely deleted.</returns>
        [MethodAccess(AOB_AccessObject.PriceItemsSetup, ACL_AccessLevel.Delete)]
        public bool CheckDelete(int OFF_Id, int PIS_Id)
        {
            // The scalar from the check procedure goes through CheckForNullInteger before it is
            // compared. The setup counts as deletable only when that result is exactly zero.
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_pis_check_delete", "OFF_Id", OFF_Id, "PIS_Id", PIS_Id)) == 0;
        }


        /// <summary>
        /// Deletes the specified object.
        /// </summary>
        /// <param name="OFF_Id">The off_ id.</param>
        /// <param name="PIS_Id">The PIS_ id.</param>
        /// <returns>True: Successful deletion.</returns>
        [MethodAccess(AOB_AccessObject.PriceItemsSetup, ACL_AccessLevel.Delete)]
        public bool Delete(int OFF_Id, int PIS_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_pis_delete", "OFF_Id", OFF_Id, "PIS_Id", PIS_Id);
        }


        /// <summary>
        /// This method selects a list of all existing objects.
        /// </summary>
        /// <param name="OFF_Id">Office id</param>
        /// <param name="activeOnly">switch to limit list to active items</param>
        /// <returns></returns>
        [MethodAccess(AOB_AccessObject.PriceItemsSetup, ACL_AccessLevel.Read)]
        public List<PriceItemSettingModel> Search(int OFF_Id, bool activeOnly)
        {
            // activeOnly is handed to the procedure as is, so any filtering of inactive setups
            // happens in the database.
            var ds = _databaseAccess.ExecuteDataSet("k2_pis_get_all", "OFF_Id", OFF_Id, "activeOnly", activeOnly);
            return FillModelList(ds);
        }


        /// <summary>
        /// Creates the controller objects from the dataset handed over from the database.
        /// </summary>
        /// <param name="ds">Dataset returned from the database containing these objects.</param>
        /// <returns></returns>
        private static List<PriceItemSettingModel> FillModelList(DataSet ds)
        {
            var ml = new List<PriceItemSettingModel>();

            // Only the first result table is read, and each row is loaded through
            // LoadAsSearchResult. An empty table gives an empty list.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                var mod = new PriceItemSettingModel();
                mod.LoadAsSearchResult(dr);
                ml.Add(mod);
            }
            return ml;
        }


        /// <summary>
        /// Gets a single object.
        /// </summary>
        /// <param name="OFF_Id">The off_ id.</param>
        /// <param name="PIS_Id">The PIS_ id.</param>
        /// <returns></returns>
        [MethodAccess(AOB_AccessObject.PriceItemsSetup, ACL_AccessLevel.Read)]
        public PriceItemSettingModel GetSingle(int OFF_Id, int PIS_Id)
        {
            // The procedure is called even when PIS_Id is 0, because the column rows come from its
            // second result table.
            var ds = _databaseAccess.ExecuteDataSet("k2_pis_get_single", "OFF_Id", OFF_Id, "PIS_Id", PIS_Id);
            var mod = new PriceItemSettingModel();
            // With PIS_Id 0 no header row is read, and a new setup with only the office set is
            // returned. For any other id the first table must hold at least one row, or Rows[0]
            // throws.
            if (PIS_Id == 0)
            {
                mod.OFF_Id = OFF_Id;
            }
            else
            {
                mod.Load(ds.Tables[0].Rows[0]);
            }

            // Column rows come from the second result table and keep the order the procedure
            // returns them in.
            foreach (DataRow dr in ds.Tables[1].Rows)
            {
                var pic = new PriceItemColumnControlSetting();
                pic.Load(dr);

                mod.Columns.Add(pic);
            }

            return mod;
        }


        /// <summary>
        /// Saves this instance to the database.
        /// </summary>
        [MethodAccess(AOB_AccessObject.PriceItemsSetup, ACL_AccessLevel.Write)]
        [ReferenceIdValue]
        public void Save(PriceItemSettingModel mod)
        {
            // The header is saved first because its returned scalar is the setup id the columns
            // need. The direct cast requires an integer result; a null result throws here.
            mod.PIS_Id = (int)_databaseAccess.ExecuteScalar
                (
                    "k2_pis_save",
                    "OFF_Id", mod.OFF_Id, 
                    "PIS_Id", mod.PIS_Id,
                    "PIS_Name", mod.PIS_Name,
                    "PIS_Descr", mod.PIS_Descr
                    );


            foreach (var x in mod.Columns)
            {
                // Every column receives the setup id before its action is handled, so columns of a
                // setup created in this call point at its new id.
                x.PIO_PIS_Id = mod.PIS_Id;
                // Only the Save and Delete actions reach the database. A column with any other
                // action is left untouched apart from its setup id.
                switch (x.SaveAction)
                {
                    case PriceItemSettingModel.SaveActions.Save:
                        // PIO_DoubleCheck is sent along with width and order. The returned id is
                        // written back into the column.
                        x.PIO_Id = (int)_databaseAccess.ExecuteScalar
                            (
                                "k2_pis_save_column",
                                "OFF_Id", x.OFF_Id, 
                                "PIO_Id", x.PIO_Id,
                                "PIO_PIC_Id", x.PIO_PIC_Id,
                                "PIO_PIS_Id", x.PIO_PIS_Id,
                                "PIO_Width", x.PIO_Width,
                                "PIO_Order", x.PIO_Order,
                                "PIO_DoubleCheck", x.PIO_DoubleCheck
                            );
                        break;
                    case PriceItemSettingModel.SaveActions.Delete:
                        _databaseAccess.ExecuteNonQuery
                            (
                                "k2_pis_delete_column",
                                "OFF_Id", x.OFF_Id, 
                                "PIO_Id", x.PIO_Id
                            );
                        // After deletion the id is reset to 0, so the in-memory column no longer
                        // carries the id of the removed row.
                        x.PIO_Id = 0;
                        break;
                }
            }
        }

        [MethodAccess(AOB_AccessObject.PriceItemsSetup, ACL_AccessLevel.Write)]
        public int SaveColumn(int OFF_Id, int PIO_Id, int PIO_PIC_Id, int PIO_PIS_Id, int PIO_Order, int PIO_Width, bool PIO_DoubleCheck)
        {
            // This saves a single column outside Save. Its result goes through CheckForNullInteger
            // rather than a direct int cast.
            return Util.CheckForNullInteger
                (
                    _databaseAccess.ExecuteScalar
                        (
                            "k2_pis_save_column", 
                            "OFF_Id", OFF_Id, 
                            "PIO_Id", PIO_Id, 
                            "PIO_PIC_Id", PIO_PIC_Id, 
                            "PIO_PIS_Id", PIO_PIS_Id, 
                            "PIO_Order", PIO_Order, 
                            "PIO_Width", PIO_Width,
                            "PIO_DoubleCheck", PIO_DoubleCheck
                        ) 
                    );
        }

        /// <summary>
        /// The rows carry no order of their own, so nothing is moved and both always return false.
        /// </summary>
        [MethodAccess(AOB_AccessObject.PriceItemsSetup, ACL_AccessLevel.Read)]
        public bool ChangeOrder(int OFF_Id, int PIS_Id, bool Up)
        {
            return false;
        }

        [MethodAccess(AOB_AccessObject.PriceItemsSetup, ACL_AccessLevel.Read)]
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return false;
        }
    }
}
