using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Settings;
using Cyritia.Main.Utility;
using System.Collections.Generic;

namespace Cyritia.Main.Server.Settings
{
    /// <summary>
    /// Server-side service wrapping CRUD for <see cref="Model.PodEditorSetting"/> records
    /// (PSE table). Implements IPODEditorSetting with MethodAccess per operation.
    /// </summary>
    public class PODEditorSetting : IEditorDataAccess, IPODEditorSetting, IDatabaseAccesssProperty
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
        /// Initializes a new instance of the <see cref="PODEditorSetting"/> class.
        /// </summary>
        /// <param name="databaseAccess">Database access used for all stored procedures.</param>
        public PODEditorSetting(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        /// <summary>
        /// Returns a new, empty <see cref="Model.PodEditorSetting"/> for the given office
        /// pre-populated with a default set of column controls.
        /// </summary>
        /// <param name="OFF_Id">Office identifier.</param>
        /// <returns>A new <see cref="Model.PodEditorSetting"/> instance.</returns>
        [MethodAccess(AOB_AccessObject.GroupControl_Setup, ACL_AccessLevel.Read)]
        public PodEditorSetting GetNew(int OFF_Id)
        {
            // A new setting starts active and already holds the full default column list, so
            // saving it straight away stores every column.
            PodEditorSetting mod = new PodEditorSetting()
            {
                OFF_Id = OFF_Id,
                PSE_Active = true
            };
            // The counter is captured by the local function below and incremented after each use,
            // so the columns get orders 1, 2, 3 and so on in call order. The seventeen calls below
            // give orders 1 through 17, with Number first and ReleasedUtc last.
            int PCL_Order = 1;
            void addPodEditorColumnControl(PCT_PodEditorColumnControl column)
            {
                // Every default column gets width 60. PCL_Id stays at its default, so a later Save
                // with SaveAction Save inserts each column as a new row.
                mod.Columns.Add(new PodEditorColumnControlSetting()
                {
                    OFF_Id = mod.OFF_Id,
                    PCL_PCT_Id = (int)column,
                    PCL_Width = 60,
                    PCL_Order = PCL_Order++
                });
            }
            // The order of these calls sets the default display order; moving a line here moves
            // that column in new settings.
            addPodEditorColumnControl(PCT_PodEditorColumnControl.Number);
            addPodEditorColumnControl(PCT_PodEditorColumnControl.Password);
            addPodEditorColumnControl(PCT_PodEditorColumnControl.Receipt);
            addPodEditorColumnControl(PCT_PodEditorColumnControl.WholeReceipt);
            addPodEditorColumnControl(PCT_PodEditorColumnControl.POD);
            addPodEditorColumnControl(PCT_PodEditorColumnControl.WholePOD);
            addPodEditorColumnControl(PCT_PodEditorColumnControl.RejectReason);
            addPodEditorColumnControl(PCT_PodEditorColumnControl.Status);
            addPodEditorColumnControl(PCT_PodEditorColumnControl.Record);
            addPodEditorColumnControl(PCT_PodEditorColumnControl.Reference);
            addPodEditorColumnControl(PCT_PodEditorColumnControl.Quantity);
            addPodEditorColumnControl(PCT_PodEditorColumnControl.Weight);
            addPodEditorColumnControl(PCT_PodEditorColumnControl.Comment);
            addPodEditorColumnControl(PCT_PodEditorColumnControl.SignedBy);
            addPodEditorColumnControl(PCT_PodEditorColumnControl.ArrivedIso);
            addPodEditorColumnControl(PCT_PodEditorColumnControl.ArrivedLocal);
            addPodEditorColumnControl(PCT_PodEditorColumnControl.ReleasedUtc);
            return mod;
        }

        /// <summary>
        /// Marks the specified setting as the default for the office.
        /// </summary>
        /// <param name="OFF_Id">Office identifier.</param>
        /// <param name="PSE_Id">Setting identifier.</param>
        /// <returns>An empty list.</returns>
        [MethodAccess(AOB_AccessObject.GroupControl_Setup, ACL_AccessLevel.Change)]
        public List<PodEditorSetting> SetDefault(int OFF_Id, int PSE_Id)
        {
            // The data set returned by k2_pse_set_default is not read, and the method always
            // returns a new empty list, whatever the procedure does.
            var ds = _databaseAccess.ExecuteDataSet("k2_pse_set_default", new object[] { "OFF_Id", OFF_Id, "PSE_Id", PSE_Id });
            return new List<PodEditorSetting>();
        }

        /// <summary>
        /// Activates or deactivates a PodEditorSetting record.
        /// </summary>
        /// <param name="OFF_Id">Office identifier.</param>
        /// <param name="PSE_Id">Setting identifier.</param>
        /// <param name="PSE_Active">Whether to activate or deactivate the setting.</param>
        /// <returns><c>true</c> on success.</returns>
        [MethodAccess(AOB_AccessObject.GroupControl_Setup, ACL_AccessLevel.Change)]
        public bool SetActive(int OFF_Id, int PSE_Id, bool PSE_Active)
        {
            // The result is whatever ExecuteNonQuery reports for k2_pse_set_active.
            return _databaseAccess.ExecuteNonQuery("k2_pse_set_active", new object[] { "OFF_Id", OFF_Id, "PSE_Id", PSE_Id, "PSE_Active", PSE_Active });
        }

        /// <summary>
        /// Checks whether the setting can safely be deleted.
        /// </summary>
        /// <param name="OFF_Id">Office identifier.</param>
        /// <param name="PSE_Id">Setting identifier.</param>
        /// <returns><c>true</c> if the check returns zero; <c>false</c> otherwise.</returns>
        [MethodAccess(AOB_AccessObject.NOTUSED_GroupControl_Setup, ACL_AccessLevel.Delete)]
        public bool CheckDelete(int OFF_Id, int PSE_Id)
        {
            // Unlike the package profile check, only exactly zero allows the delete. A null scalar
            // becomes an integer through CheckForNullInteger first. For example, 0 gives true,
            // while 2 or -1 give false.
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_pse_check_delete", new object[] { "OFF_Id", OFF_Id, "PSE_Id", PSE_Id })) == 0;
        }

        /// <summary>
        /// Deletes a PodEditorSetting record identified by its Id.
        /// </summary>
        /// <param name="OFF_Id">Office identifier.</param>
        /// <param name="PSE_Id">Setting identifier.</param>
        /// <returns><c>true</c> on success.</returns>
        [MethodAccess(AOB_AccessObject.NOTUSED_GroupControl_Setup, ACL_AccessLevel.Delete)]
        public bool Delete(int OFF_Id, int PSE_Id)
        {
            // Delete does not run CheckDelete itself.
            return _databaseAccess.ExecuteNonQuery("k2_pse_delete", new object[] { "OFF_Id", OFF_Id, "PSE_Id", PSE_Id });
        }

        /// <summary>
        /// Moving a record in the order list is not supported.
        /// </summary>
        /// <param name="OFF_Id">Office identifier.</param>
        /// <param name="PSE_Id">Setting identifier.</param>
        /// <param name="Up">When <c>true</c>, moves one step up; otherwise one step down.</param>
        /// <returns>Always <c>false</c>.</returns>
        [MethodAccess(AOB_AccessObject.NOTUSED_GroupControl_Setup, ACL_AccessLevel.Change)]
        public bool ChangeOrder(int OFF_Id, int PSE_Id, bool Up)
        {
            return false;
        }

        /// <summary>
        /// Alphabetic ordering of the list is not supported.
        /// </summary>
        /// <param name="OFF_Id">Office identifier.</param>
        /// <param name="falling">When <c>true</c>, sorts descending; otherwise ascending.</param>
        /// <returns>Always <c>false</c>.</returns>
        [MethodAccess(AOB_AccessObject.NOTUSED_GroupControl_Setup, ACL_AccessLevel.Change)]
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return false;
        }

        /// <summary>
        /// Returns all POD editor settings for the given office.
        /// </summary>
        /// <param name="OFF_Id">Office identifier.</param>
        /// <param name="activeOnly">When <c>true</c>, only active records are returned.</param>
        /// <returns>List of matching <see cref="Model.PodEditorSetting"/> objects.</returns>
        [MethodAccess(AOB_AccessObject.GroupControl_Setup, ACL_AccessLevel.Read)]
        public List<PodEditorSetting> Search(int OFF_Id, bool activeOnly)
        {
            // activeOnly is passed through to k2_pse_get_all unchanged.
            var ds = _databaseAccess.ExecuteDataSet("k2_pse_get_all", new object[] { "OFF_Id", OFF_Id, "activeOnly", activeOnly });
            return FillModelList(ds);
        }

        /// <summary>
        /// One model per row of Tables[0], loaded with LoadAsSearchResult, so list items carry no
        /// column rows. An empty table gives an empty list.
        /// </summary>
        private static List<PodEditorSetting> FillModelList(System.Data.DataSet ds)
        {
            var list = new List<PodEditorSetting>();
            foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
            {
                var mod = new PodEditorSetting();
                mod.LoadAsSearchResult(dr);
                list.Add(mod);
            }
            return list;
        }

        /// <summary>
        /// Returns a single POD editor setting by its identifier, including its columns.
        /// </summary>
        /// <param name="OFF_Id">Office identifier.</param>
        /// <param name="PSE_Id">Setting identifier.</param>
        /// <returns>The matching <see cref="Model.PodEditorSetting"/> object.</returns>
        [MethodAccess(AOB_AccessObject.GroupControl_Setup, ACL_AccessLevel.Read)]
        public Model.PodEditorSetting GetSingle(int OFF_Id, int PSE_Id)
        {
            // k2_pse_get_single must return a second table of column rows, or the Tables[1] lookup
            // throws, even for a zero Id.
            var ds = _databaseAccess.ExecuteDataSet("k2_pse_get_single", new object[] { "OFF_Id", OFF_Id, "PSE_Id", PSE_Id });
            var mod = new Model.PodEditorSetting();
            // Zero Id means a new setting: only the office is set and the first table is not read.
            // Any other Id needs a row there, or Rows[0] throws.
            if (PSE_Id == 0)
                mod.OFF_Id = OFF_Id;
            else
                mod.Load(ds.Tables[0].Rows[0]);
            // Column rows are added in the order the procedure returns them, on top of whatever
            // Columns already holds after construction.
            foreach (System.Data.DataRow dr in ds.Tables[1].Rows)
            {
                var column = new Model.PodEditorColumnControlSetting();
                column.Load(dr);
                mod.Columns.Add(column);
            }
            return mod;
        }

        /// <summary>
        /// Creates or updates a POD editor setting, then saves or deletes each
        /// column-control row according to its <see cref="ModelBase.SaveActions"/>.
        /// </summary>
        /// <param name="mod">The setting to save.</param>
        [MethodAccess(AOB_AccessObject.GroupControl_Setup, ACL_AccessLevel.Change)]
        [ReferenceIdValue]
        public void Save(Model.PodEditorSetting mod)
        {
            // The header is saved first so that its Id, new or existing, can be stamped on every
            // column below. The scalar must be a non-null int, or the cast throws.
            mod.PSE_Id = (int)_databaseAccess.ExecuteScalar("k2_pse_save", new object[] { "OFF_Id", mod.OFF_Id, "PSE_Id", mod.PSE_Id, "PSE_Name", mod.PSE_Name, "PSE_Descr", mod.PSE_Descr });

            // Each column is written in its own call, with no transaction here. A failure partway
            // leaves the header and the earlier columns saved.
            foreach (var column in mod.Columns)
            {
                // The parent Id is set before the switch, so columns from GetNew, which have no
                // parent yet, are linked to the newly created setting.
                column.PCL_PSE_Id = mod.PSE_Id;
                switch (column.SaveAction)
                {
                    case ModelBase.SaveActions.Save:
                        // The returned Id replaces PCL_Id, so a column inserted with Id 0 is
                        // updated, not duplicated, on the next save.
                        column.PCL_Id = (int)_databaseAccess.ExecuteScalar("k2_pse_save_column", new object[] { "OFF_Id", column.OFF_Id, "PCL_Id", column.PCL_Id, "PCL_PCT_Id", column.PCL_PCT_Id, "PCL_PSE_Id", column.PCL_PSE_Id, "PCL_Width", column.PCL_Width, "PCL_Order", column.PCL_Order });
                        break;
                    case ModelBase.SaveActions.Delete:
                        _databaseAccess.ExecuteNonQuery("k2_pse_delete_column", new object[] { "OFF_Id", column.OFF_Id, "PCL_Id", column.PCL_Id });
                        // The Id is reset to zero after the delete, so any later Save of this
                        // column inserts a new row instead of targeting the removed one.
                        column.PCL_Id = 0;
                        break;
                }
            }
        }

        /// <summary>
        /// Saves a POD editor column-control row and returns its Id (legacy single-column method).
        /// </summary>
        /// <param name="OFF_Id">Office identifier.</param>
        /// <param name="PCL_Id">Column row identifier.</param>
        /// <param name="PCL_PCT_Id">PCT code identifying the control type.</param>
        /// <param name="PCL_PSE_Id">Parent setting identifier.</param>
        /// <param name="PCL_Order">Display order.</param>
        /// <param name="PCL_Width">Column width.</param>
        /// <param name="visible">Not used.</param>
        /// <returns>The Id of the saved row.</returns>
        [MethodAccess(AOB_AccessObject.NOTUSED_GroupControl_Setup, ACL_AccessLevel.Change)]
        public int SaveColumnOld(int OFF_Id, int PCL_Id, int PCL_PCT_Id, int PCL_PSE_Id, int PCL_Order, int PCL_Width, bool visible)
        {
            // The visible argument is never sent. The parameter pairs are matched by name, so
            // listing Order before Width gives the same call as in Save. A null scalar becomes an
            // integer through CheckForNullInteger instead of throwing.
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_pse_save_column", new object[] { "OFF_Id", OFF_Id, "PCL_Id", PCL_Id, "PCL_PCT_Id", PCL_PCT_Id, "PCL_PSE_Id", PCL_PSE_Id, "PCL_Order", PCL_Order, "PCL_Width", PCL_Width }));
        }
    }
}
