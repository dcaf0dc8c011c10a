using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Settings;
using Cyritia.Main.Utility;
using System.Collections.Generic;

namespace Cyritia.Main.Server.Settings
{
    /// <summary>
    /// Server-side service wrapping CRUD for <see cref="Model.PackageIdExtension"/> records
    /// (PIE table). Implements IPackageIdExtension with MethodAccess per operation.
    /// </summary>
    public class PackageIdExtension : IEditorDataAccess, IPackageIdExtension, IDatabaseAccesssProperty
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
        /// Initializes a new instance of the <see cref="PackageIdExtension"/> class.
        /// </summary>
        /// <param name="databaseAccess">Database access used for all stored procedures.</param>
        public PackageIdExtension(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        /// <summary>
        /// Returns a new, empty <see cref="Model.PackageIdExtension"/> for the given office.
        /// </summary>
        /// <param name="OFF_Id">Office identifier.</param>
        /// <returns>A new <see cref="Model.PackageIdExtension"/> instance.</returns>
        [MethodAccessAttribute(AOB_AccessObject.PackageIdExtension, ACL_AccessLevel.Read)]
        public Model.PackageIdExtension GetNew(int OFF_Id)
        {
            // Only the office is set; other fields keep the model's defaults.
            return new Model.PackageIdExtension
            {
                OFF_Id = OFF_Id
            };
        }

        /// <summary>
        /// Activating or deactivating a PackageIdExtension record is not supported.
        /// </summary>
        /// <param name="OFF_Id">Office identifier.</param>
        /// <param name="PIE_Id">Row identifier.</param>
        /// <param name="PIE_Active">Whether to activate or deactivate the record.</param>
        /// <returns>Always <c>false</c>.</returns>
        [MethodAccessAttribute(AOB_AccessObject.PackageIdExtension, ACL_AccessLevel.Change)]
        public bool SetActive(int OFF_Id, int PIE_Id, bool PIE_Active)
        {
            // There is no active flag to set for this table, so this always returns false and
            // stores nothing.
            return false;
        }

        /// <summary>
        /// Checks whether the record can safely be deleted.
        /// </summary>
        /// <param name="OFF_Id">Office identifier.</param>
        /// <param name="PIE_Id">Row identifier.</param>
        /// <returns><c>true</c> if safe to delete; <c>false</c> otherwise.</returns>
        [MethodAccessAttribute(AOB_AccessObject.PackageIdExtension, ACL_AccessLevel.Delete)]
        public bool CheckDelete(int OFF_Id, int PIE_Id)
        {
            // The procedure's scalar is cast straight to bool, so it must return a non-null bit,
            // or the cast throws.
            return (bool)_databaseAccess.ExecuteScalar("k2_pie_get_ok_to_delete", new object[] { "OFF_Id", OFF_Id, "PIE_Id", PIE_Id });
        }

        /// <summary>
        /// Deletes a PackageIdExtension record identified by its Id.
        /// </summary>
        /// <param name="OFF_Id">Office identifier.</param>
        /// <param name="PIE_Id">Row identifier.</param>
        /// <returns><c>true</c> on success.</returns>
        [MethodAccessAttribute(AOB_AccessObject.PackageIdExtension, ACL_AccessLevel.Delete)]
        public bool Delete(int OFF_Id, int PIE_Id)
        {
            // Delete does not run CheckDelete itself; callers must call it first when the check
            // matters.
            return _databaseAccess.ExecuteNonQuery("k2_pie_delete", new object[] { "OFF_Id", OFF_Id, "PIE_Id", PIE_Id });
        }

        /// <summary>
        /// Moving a record in the order list is not supported.
        /// </summary>
        /// <param name="OFF_Id">Office identifier.</param>
        /// <param name="PIE_Id">Row identifier.</param>
        /// <param name="Up">When <c>true</c>, moves one step up; otherwise one step down.</param>
        /// <returns>Always <c>false</c>.</returns>
        [MethodAccessAttribute(AOB_AccessObject.PackageIdExtension, ACL_AccessLevel.Change)]
        public bool ChangeOrder(int OFF_Id, int PIE_Id, bool Up)
        {
            return false;
        }

        /// <summary>
        /// Alphabetic ordering of the list is not supported.
        /// </summary>
        /// <param name="OFF_Id">Office identifier.</param>
        /// <param name="falling">When <c>true</c>, sorts descending; otherwise ascending.</param>
        /// <returns>Always <c>false</c>.</returns>
        [MethodAccessAttribute(AOB_AccessObject.PackageIdExtension, ACL_AccessLevel.Change)]
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return false;
        }

        /// <summary>
        /// Returns all <see cref="Model.PackageIdExtension"/> records for the given office.
        /// </summary>
        /// <param name="OFF_Id">Office identifier.</param>
        /// <param name="activeOnly">When <c>true</c>, only active records are returned.</param>
        /// <returns>List of matching <see cref="Model.PackageIdExtension"/> objects.</returns>
        [MethodAccessAttribute(AOB_AccessObject.PackageIdExtension, ACL_AccessLevel.Read)]
        public List<Model.PackageIdExtension> Search(int OFF_Id, bool activeOnly)
        {
            // activeOnly is passed through to k2_pie_get_all; this method applies no filter of its
            // own.
            var ds = _databaseAccess.ExecuteDataSet("k2_pie_get_all", new object[] { "OFF_Id", OFF_Id, "activeOnly", activeOnly });
            return FillModelList(ds);
        }

        /// <summary>
        /// One model per row of the first result table, loaded with LoadAsSearchResult so items
        /// hold only the search-result fields. An empty table gives an empty list.
        /// </summary>
        private static List<Model.PackageIdExtension> FillModelList(System.Data.DataSet ds)
        {
            var list = new List<Model.PackageIdExtension>();
            foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
            {
                var mod = new Model.PackageIdExtension();
                mod.LoadAsSearchResult(dr);
                list.Add(mod);
            }
            return list;
        }

        /// <summary>
        /// Returns a single <see cref="Model.PackageIdExtension"/> by its identifier.
        /// </summary>
        /// <param name="OFF_Id">Office identifier.</param>
        /// <param name="PIE_Id">Row identifier.</param>
        /// <returns>The matching <see cref="Model.PackageIdExtension"/> object.</returns>
        [MethodAccessAttribute(AOB_AccessObject.PackageIdExtension, ACL_AccessLevel.Read)]
        public Model.PackageIdExtension GetSingle(int OFF_Id, int PIE_Id)
        {
            // The procedure is called even when the Id is zero.
            var ds = _databaseAccess.ExecuteDataSet("k2_pie_get_single", new object[] { "OFF_Id", OFF_Id, "PIE_Id", PIE_Id });
            var mod = new Model.PackageIdExtension();
            // Zero Id means a new record: only the office is set and the result set is not read.
            // Any other Id needs at least one row back, or Rows[0] throws.
            if (PIE_Id == 0)
                mod.OFF_Id = OFF_Id;
            else
                mod.Load(ds.Tables[0].Rows[0]);
            return mod;
        }

        /// <summary>
        /// Creates or updates a PackageIdExtension record and stores the resulting Id on the model.
        /// </summary>
        /// <param name="mod">The extension rule to save.</param>
        [MethodAccessAttribute(AOB_AccessObject.PackageIdExtension, ACL_AccessLevel.Change)]
        [ReferenceIdValueAttribute]
        public void Save(Model.PackageIdExtension mod)
        {
            // k2_pie_save must return a non-null int, or the cast throws. The returned Id is
            // written back to mod.PIE_Id, so after a first save with Id 0 the model carries its
            // new key and later saves update the same row.
            mod.PIE_Id = (int)_databaseAccess.ExecuteScalar("k2_pie_save", new object[] {
                "OFF_Id", mod.OFF_Id,
                "PIE_Id", mod.PIE_Id,
                "PIE_Name", mod.PIE_Name,
                "PIE_FirstSignificantPosition", mod.PIE_FirstSignificantPosition,
                "PIE_LastSignificantPosition", mod.PIE_LastSignificantPosition,
                "PIE_TotalLength", mod.PIE_TotalLength,
                "PIE_Prefix", mod.PIE_Prefix,
                "PIE_UseInPackageLookup", mod.PIE_UseInPackageLookup,
                "PIE_UseInFreightBillLookup", mod.PIE_UseInFreightBillLookup
            });
        }
    }
}
