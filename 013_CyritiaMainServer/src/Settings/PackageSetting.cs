using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Settings;
using Cyritia.Main.Utility;
using System.Collections.Generic;

namespace Cyritia.Main.Server.Settings
{
    /// <summary>
    /// Server-side service wrapping CRUD for <see cref="Model.PackageSetting"/> records
    /// (PGS table). Implements IPackageSetting with MethodAccess per operation.
    /// </summary>
    public class PackageSetting : IEditorDataAccess, IPackageSetting, IDatabaseAccesssProperty
    {
        private readonly IDatabaseAccess _databaseAccess;

        /// <summary>
        /// Gets the database access used by this service.
        /// </summary>
        public IDatabaseAccess DatabaseAccess
        {
            get { return _databaseAccess; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PackageSetting"/> class.
        /// </summary>
        /// <param name="databaseAccess">Database access used for all stored procedures.</param>
        public PackageSetting(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        /// <summary>
        /// Returns a new, empty <see cref="Model.PackageSetting"/> for the given office.
        /// </summary>
        /// <param name="OFF_Id">Office identifier.</param>
        /// <returns>A new <see cref="Model.PackageSetting"/> instance.</returns>
        [MethodAccessAttribute(AOB_AccessObject.Package_Setup, ACL_AccessLevel.Read)]
        public Model.PackageSetting GetNew(int OFF_Id)
        {
            return new Model.PackageSetting
            {
                OFF_Id = OFF_Id
            };
        }

        /// <summary>
        /// Activates or deactivates a PackageSetting record.
        /// </summary>
        /// <param name="OFF_Id">Office identifier.</param>
        /// <param name="PGS_Id">Profile identifier.</param>
        /// <param name="PGS_Active">Whether to activate or deactivate the profile.</param>
        /// <returns><c>true</c> on success.</returns>
        [MethodAccessAttribute(AOB_AccessObject.Package_Setup, ACL_AccessLevel.Change)]
        public bool SetActive(int OFF_Id, int PGS_Id, bool PGS_Active)
        {
            return _databaseAccess.ExecuteNonQuery("k2_pgs_set_active", new object[] { "OFF_Id", OFF_Id, "PGS_Id", PGS_Id, "PGS_Active", PGS_Active });
        }

        /// <summary>
        /// Checks whether the profile can safely be deleted.
        /// </summary>
        /// <param name="OFF_Id">Office identifier.</param>
        /// <param name="PGS_Id">Profile identifier.</param>
        /// <returns><c>true</c> if safe to delete; <c>false</c> otherwise.</returns>
        [MethodAccessAttribute(AOB_AccessObject.Package_Setup, ACL_AccessLevel.Delete)]
        public bool CheckDelete(int OFF_Id, int PGS_Id)
        {
            // CheckForNullInteger turns a null scalar into an integer, and any result of zero or
            // less allows the delete. For example, 0 gives true and 3 gives false.
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_pgs_check_delete", new object[] { "OFF_Id", OFF_Id, "PGS_Id", PGS_Id })) <= 0;
        }

        /// <summary>
        /// Deletes a PackageSetting record identified by its Id.
        /// </summary>
        /// <param name="OFF_Id">Office identifier.</param>
        /// <param name="PGS_Id">Profile identifier.</param>
        /// <returns><c>true</c> on success.</returns>
        [MethodAccessAttribute(AOB_AccessObject.Package_Setup, ACL_AccessLevel.Delete)]
        public bool Delete(int OFF_Id, int PGS_Id)
        {
            // Delete does not call CheckDelete; callers must run it first when the check matters.
            return _databaseAccess.ExecuteNonQuery("k2_pgs_delete", new object[] { "OFF_Id", OFF_Id, "PGS_Id", PGS_Id });
        }

        /// <summary>
        /// Marks the specified profile as the default for the office.
        /// </summary>
        /// <param name="OFF_Id">Office identifier.</param>
        /// <param name="PGS_Id">Profile identifier.</param>
        /// <returns><c>true</c> on success.</returns>
        [MethodAccessAttribute(AOB_AccessObject.Package_Setup, ACL_AccessLevel.Change)]
        public bool SetDefault(int OFF_Id, int PGS_Id)
        {
            // The result is what ExecuteNonQuery reports for k2_pgs_set_default; any clearing of
            // the previous default is left to the procedure.
            return _databaseAccess.ExecuteNonQuery("k2_pgs_set_default", new object[] { "OFF_Id", OFF_Id, "PGS_Id", PGS_Id });
        }

        /// <summary>
        /// Saves a package column-control setting row and returns its Id.
        /// </summary>
        /// <param name="OFF_Id">Office identifier.</param>
        /// <param name="PGO_Id">Row identifier.</param>
        /// <param name="PGO_PGC_Id">Control identifier.</param>
        /// <param name="PGO_PGS_Id">Package profile identifier.</param>
        /// <param name="PGO_Order">Display order.</param>
        /// <param name="PGO_Width">Column width.</param>
        /// <param name="PGO_Visible">Whether the column is visible.</param>
        /// <returns>The Id of the saved row.</returns>
        [MethodAccessAttribute(AOB_AccessObject.Package_Setup, ACL_AccessLevel.Change)]
        public int SaveColumn(int OFF_Id, int PGO_Id, int PGO_PGC_Id, int PGO_PGS_Id, int PGO_Order, int PGO_Width, bool PGO_Visible)
        {
            // The order of the parameter pairs does not matter to the call, since each value is
            // matched by its name; here Order comes before Width while Save sends them the other
            // way round.
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_pgs_save_column", new object[] { "OFF_Id", OFF_Id, "PGO_Id", PGO_Id, "PGO_PGC_Id", PGO_PGC_Id, "PGO_PGS_Id", PGO_PGS_Id, "PGO_Order", PGO_Order, "PGO_Width", PGO_Width, "PGO_Visible", PGO_Visible }));
        }

        /// <summary>
        /// Moving a record in the order list is not supported.
        /// </summary>
        /// <param name="OFF_Id">Office identifier.</param>
        /// <param name="PGS_Id">Profile identifier.</param>
        /// <param name="Up">When <c>true</c>, moves one step up; otherwise one step down.</param>
        /// <returns>Always <c>false</c>.</returns>
        [MethodAccessAttribute(AOB_AccessObject.Package_Setup, ACL_AccessLevel.Change)]
        public bool ChangeOrder(int OFF_Id, int PGS_Id, bool Up)
        {
            return false;
        }

        /// <summary>
        /// Alphabetic ordering of the list is not supported.
        /// </summary>
        /// <param name="OFF_Id">Office identifier.</param>
        /// <param name="falling">When <c>true</c>, sorts descending; otherwise ascending.</param>
        /// <returns>Always <c>false</c>.</returns>
        [MethodAccessAttribute(AOB_AccessObject.Package_Setup, ACL_AccessLevel.Change)]
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return false;
        }

        /// <summary>
        /// Returns all <see cref="Model.PackageSetting"/> records for the given office.
        /// </summary>
        /// <param name="OFF_Id">Office identifier.</param>
        /// <param name="activeOnly">When <c>true</c>, only active records are returned.</param>
        /// <returns>List of matching <see cref="Model.PackageSetting"/> objects.</returns>
        [MethodAccessAttribute(AOB_AccessObject.Package_Setup, ACL_AccessLevel.Read)]
        public List<Model.PackageSetting> Search(int OFF_Id, bool activeOnly)
        {
            // activeOnly is passed to k2_pgs_get_all unchanged; no filtering happens here.
            var ds = _databaseAccess.ExecuteDataSet("k2_pgs_get_all", new object[] { "OFF_Id", OFF_Id, "activeOnly", activeOnly });
            return FillModelList(ds);
        }

        /// <summary>
        /// One model per row of Tables[0], loaded with LoadAsSearchResult, so columns are not
        /// filled for list items. An empty table gives an empty list.
        /// </summary>
        private static List<Model.PackageSetting> FillModelList(System.Data.DataSet ds)
        {
            var list = new List<Model.PackageSetting>();
            foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
            {
                var mod = new Model.PackageSetting();
                mod.LoadAsSearchResult(dr);
                list.Add(mod);
            }
            return list;
        }

        /// <summary>
        /// Returns a single <see cref="Model.PackageSetting"/> by its identifier, including its columns.
        /// </summary>
        /// <param name="OFF_Id">Office identifier.</param>
        /// <param name="PGS_Id">Profile identifier.</param>
        /// <returns>The matching <see cref="Model.PackageSetting"/> object.</returns>
        [MethodAccessAttribute(AOB_AccessObject.Package_Setup, ACL_AccessLevel.Read)]
        public Model.PackageSetting GetSingleNEW(int OFF_Id, int PGS_Id)
        {
            // k2_pgs_get_single_new must return two tables: the profile in the first and its
            // column rows in the second. If the second table is missing, the Tables[1] lookup
            // throws even for a new profile.
            var ds = _databaseAccess.ExecuteDataSet("k2_pgs_get_single_new", new object[] { "OFF_Id", OFF_Id, "PGS_Id", PGS_Id });
            var mod = new Model.PackageSetting();
            // Zero Id means a new profile: only the office is set, but the column table is still
            // read below, so whatever column rows the procedure returns for Id 0 are added as the
            // starting layout.
            if (PGS_Id == 0)
                mod.OFF_Id = OFF_Id;
            else
                mod.Load(ds.Tables[0].Rows[0]);
            // Column rows are added in the order the procedure returns them. Each is loaded with
            // Load, and no SaveAction is set here.
            foreach (System.Data.DataRow dr in ds.Tables[1].Rows)
            {
                var column = new Model.PackageColumnControlSetting();
                column.Load(dr);
                mod.Columns.Add(column);
            }
            return mod;
        }

        /// <summary>
        /// Creates or updates a PackageSetting record, then saves or deletes each
        /// column-control row according to its <see cref="ModelBase.SaveActions"/>.
        /// </summary>
        /// <param name="mod">The profile to save.</param>
        [MethodAccessAttribute(AOB_AccessObject.Package_Setup, ACL_AccessLevel.Change)]
        [ReferenceIdValueAttribute]
        public void Save(Model.PackageSetting mod)
        {
            // The header is saved first because each column row needs the parent Id. With Id 0,
            // the Id returned here is the only way the columns can be linked to the new profile.
            // The scalar must be a non-null int, or the cast throws.
            mod.PGS_Id = (int)_databaseAccess.ExecuteScalar("k2_pgs_save", new object[] {
                "OFF_Id", mod.OFF_Id,
                "PGS_Id", mod.PGS_Id,
                "PGS_Name", mod.PGS_Name, 
                "PGS_Descr", mod.PGS_Descr
            });

            // Columns are handled one by one, with no transaction in this method. If a call fails
            // partway, the header and the earlier columns stay saved.
            foreach (var column in mod.Columns)
            {
                // The parent Id is copied onto every column, including the ones to be deleted, so
                // the model stays consistent after saving a new profile.
                column.PGO_PGS_Id = mod.PGS_Id;
                // Only Save and Delete cause a database call; columns with any other SaveAction
                // are left untouched.
                switch (column.SaveAction)
                {
                    case ModelBase.SaveActions.Save:
                        // The returned Id is written back to the column, so a new column keeps its
                        // key for later saves. Visible is always sent as true on this path,
                        // whatever the column holds.
                        column.PGO_Id = (int)_databaseAccess.ExecuteScalar("k2_pgs_save_column", new object[] { 
                            "OFF_Id", column.OFF_Id,
                            "PGO_Id", column.PGO_Id, 
                            "PGO_PGC_Id", column.PGO_PGC_Id, 
                            "PGO_PGS_Id", column.PGO_PGS_Id, 
                            "PGO_Width", column.PGO_Width,
                            "PGO_Order", column.PGO_Order,
                            "PGO_Visible", true
                        });
                        break;
                    case ModelBase.SaveActions.Delete:
                        _databaseAccess.ExecuteNonQuery("k2_pgs_delete_column", new object[] { 
                            "OFF_Id", column.OFF_Id,
                            "PGO_Id", column.PGO_Id 
                        });
                        // The Id is reset to zero after the delete, so if the same model is saved
                        // again with SaveAction Save, it inserts a new row instead of updating the
                        // removed one.
                        column.PGO_Id = 0;
                        break;
                }
            }
        }
    }
}
