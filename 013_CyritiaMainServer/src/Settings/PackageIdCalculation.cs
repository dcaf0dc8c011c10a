using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Settings;
using Cyritia.Main.Utility;
using System.Collections.Generic;

namespace Cyritia.Main.Server.Settings
{
    /// <summary>
    /// Server-side service wrapping CRUD for <see cref="Model.PackageIdCalculation"/>
    /// records (PCA table). Implements IPackageIdCalculation with MethodAccess per operation.
    /// </summary>
    public class PackageIdCalculation : IEditorDataAccess, IPackageIdCalculation, IDatabaseAccesssProperty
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
        /// Initializes a new instance of the <see cref="PackageIdCalculation"/> class.
        /// </summary>
        /// <param name="databaseAccess">Database access used for all stored procedures.</param>
        public PackageIdCalculation(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        /// <summary>
        /// Returns a new, empty <see cref="Model.PackageIdCalculation"/> for the given office.
        /// </summary>
        /// <param name="OFF_Id">Office identifier.</param>
        /// <returns>A new <see cref="Model.PackageIdCalculation"/> instance.</returns>
        [MethodAccessAttribute(AOB_AccessObject.PackageIdCalculation, ACL_AccessLevel.Read)]
        public Model.PackageIdCalculation GetNew(int OFF_Id)
        {
            // Only the office is set; every other field keeps the model's own defaults until the
            // user fills it in.
            return new Model.PackageIdCalculation
            {
                OFF_Id = OFF_Id
            };
        }

        /// <summary>
        /// Activates or deactivates a PackageIdCalculation record.
        /// </summary>
        /// <param name="OFF_Id">Office identifier.</param>
        /// <param name="PCA_Id">Row identifier.</param>
        /// <param name="PCA_Active">Whether to activate (<c>true</c>) or deactivate (<c>false</c>) the record.</param>
        /// <returns><c>true</c> on success.</returns>
        [MethodAccessAttribute(AOB_AccessObject.PackageIdCalculation, ACL_AccessLevel.Change)]
        public bool SetActive(int OFF_Id, int PCA_Id, bool PCA_Active)
        {
            // The result is whatever ExecuteNonQuery reports for k2_pca_set_active; this method
            // adds no check of its own that the row exists.
            return _databaseAccess.ExecuteNonQuery("k2_pca_set_active", new object[] { "OFF_Id", OFF_Id, "PCA_Id", PCA_Id, "PCA_Active", PCA_Active });
        }

        /// <summary>
        /// Checks whether the record can safely be deleted.
        /// </summary>
        /// <param name="OFF_Id">Office identifier.</param>
        /// <param name="PCA_Id">Row identifier.</param>
        /// <returns><c>true</c> if safe to delete; <c>false</c> otherwise.</returns>
        [MethodAccessAttribute(AOB_AccessObject.PackageIdCalculation, ACL_AccessLevel.Delete)]
        public bool CheckDelete(int OFF_Id, int PCA_Id)
        {
            return (bool)_databaseAccess.ExecuteScalar("k2_pca_get_ok_to_delete", new object[] { "OFF_Id", OFF_Id, "PCA_Id", PCA_Id });
        }

        /// <summary>
        /// Deletes a PackageIdCalculation record identified by its Id.
        /// </summary>
        /// <param name="OFF_Id">Office identifier.</param>
        /// <param name="PCA_Id">Row identifier.</param>
        /// <returns><c>true</c> on success.</returns>
        [MethodAccessAttribute(AOB_AccessObject.PackageIdCalculation, ACL_AccessLevel.Delete)]
        public bool Delete(int OFF_Id, int PCA_Id)
        {
            // Delete does not call CheckDelete first; callers that need the check must run it
            // before this call.
            return _databaseAccess.ExecuteNonQuery("k2_pca_delete", new object[] { "OFF_Id", OFF_Id, "PCA_Id", PCA_Id });
        }

        /// <summary>
        /// Moving a record in the order list is not supported.
        /// </summary>
        /// <param name="OFF_Id">Office identifier.</param>
        /// <param name="PCA_Id">Row identifier.</param>
        /// <param name="Up">When <c>true</c>, moves the record one step up; otherwise one step down.</param>
        /// <returns>Always <c>false</c>.</returns>
        [MethodAccessAttribute(AOB_AccessObject.PackageIdCalculation, ACL_AccessLevel.Change)]
        public bool ChangeOrder(int OFF_Id, int PCA_Id, bool Up)
        {
            // Ordering is not stored for this table, so the editor always gets false and nothing
            // changes.
            return false;
        }

        /// <summary>
        /// Alphabetic ordering of the list is not supported.
        /// </summary>
        /// <param name="OFF_Id">Office identifier.</param>
        /// <param name="falling">When <c>true</c>, sorts descending; otherwise ascending.</param>
        /// <returns>Always <c>false</c>.</returns>
        [MethodAccessAttribute(AOB_AccessObject.PackageIdCalculation, ACL_AccessLevel.Change)]
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return false;
        }

        /// <summary>
        /// Returns all <see cref="Model.PackageIdCalculation"/> records for the given office.
        /// </summary>
        /// <param name="OFF_Id">Office identifier.</param>
        /// <param name="activeOnly">When <c>true</c>, only active records are returned.</param>
        /// <returns>List of matching <see cref="Model.PackageIdCalculation"/> objects.</returns>
        [MethodAccessAttribute(AOB_AccessObject.PackageIdCalculation, ACL_AccessLevel.Read)]
        public List<Model.PackageIdCalculation> Search(int OFF_Id, bool activeOnly)
        {
            // Search passes activeOnly straight to k2_pca_get_all, so this method does no
            // filtering of its own; any change to what counts as active belongs in that procedure.
            var ds = _databaseAccess.ExecuteDataSet("k2_pca_get_all", new object[] { "OFF_Id", OFF_Id, "activeOnly", activeOnly });
            return FillModelList(ds);
        }

        /// <summary>
        /// Builds one model per row of the first result table, using LoadAsSearchResult rather than
        /// Load, so each item holds only the search-result fields. An empty table gives an empty
        /// list, not null.
        /// </summary>
        private static List<Model.PackageIdCalculation> FillModelList(System.Data.DataSet ds)
        {
            var list = new List<Model.PackageIdCalculation>();
            // Only Tables[0] is read; any further result tables from the procedure are ignored
            // here.
            foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
            {
                var mod = new Model.PackageIdCalculation();
                mod.LoadAsSearchResult(dr);
                list.Add(mod);
            }
            return list;
        }

        /// <summary>
        /// Returns a single <see cref="Model.PackageIdCalculation"/> by its identifier.
        /// </summary>
        /// <param name="OFF_Id">Office identifier.</param>
        /// <param name="PCA_Id">Row identifier.</param>
        /// <returns>The matching <see cref="Model.PackageIdCalculation"/> object.</returns>
        [MethodAccessAttribute(AOB_AccessObject.PackageIdCalculation, ACL_AccessLevel.Read)]
        public Model.PackageIdCalculation GetSingle(int OFF_Id, int PCA_Id)
        {
            // The procedure runs even for a zero Id, so a new-record request still costs one round
            // trip.
            var ds = _databaseAccess.ExecuteDataSet("k2_pca_get_single", new object[] { "OFF_Id", OFF_Id, "PCA_Id", PCA_Id });
            var mod = new Model.PackageIdCalculation();
            // An Id of zero means a new record: only the office is set, and no row is read, so an
            // empty result from k2_pca_get_single does not throw here. For any other Id the first
            // row must exist, or Rows[0] throws.
            if (PCA_Id == 0)
                mod.OFF_Id = OFF_Id;
            else
                mod.Load(ds.Tables[0].Rows[0]);
            return mod;
        }

        /// <summary>
        /// Creates or updates a PackageIdCalculation record and stores the resulting Id on the model.
        /// </summary>
        /// <param name="mod">The calculation rule to save.</param>
        [MethodAccessAttribute(AOB_AccessObject.PackageIdCalculation, ACL_AccessLevel.Change)]
        [ReferenceIdValueAttribute]
        public void Save(Model.PackageIdCalculation mod)
        {
            // The scalar from k2_pca_save must be a non-null int, or the cast throws. The returned
            // Id replaces mod.PCA_Id, so a record saved with Id 0 comes back with its new Id, and
            // a repeated Save updates that row instead of inserting again.
            mod.PCA_Id = (int)_databaseAccess.ExecuteScalar("k2_pca_save", new object[] {
                "OFF_Id", mod.OFF_Id,
                "PCA_Id", mod.PCA_Id,
                "PCA_CDC_Id", _databaseAccess.NullIfZeroOrEmpty(mod.PCA_CDC_Id),
                "PCA_First", mod.PCA_First,
                "PCA_Last", mod.PCA_Last,
                "PCA_Current", mod.PCA_Current,
                "PCA_Name", mod.PCA_Name,
                "PCA_Prefix", mod.PCA_Prefix,
                "PCA_Suffix", mod.PCA_Suffix,
                "PCA_Active", mod.PCA_Active
            });
        }
    }
}
