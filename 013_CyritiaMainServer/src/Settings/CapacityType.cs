/*
 * Serves the capacity-type editor by creating, listing, loading, activating, reordering, deleting
 * and saving capacity types through stored procedures keyed by OFF_Id and CAT_Id. Each type holds
 * a name along with weight, area, volume and load-meter values. A CAT_Id of 0 stands for a type
 * not yet stored: GetSingle then returns a blank model like GetNew, and Save writes the stored id
 * back. Reordering is done entirely by the procedures, either for one type with an Up flag or for
 * the whole OFF_Id with a Falling flag.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Settings;
using Cyritia.Main.Utility;
using System.Data;

#pragma warning disable IDE1006 // Naming Styles
#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member
namespace Cyritia.Main.Server.Settings
{
    public class CapacityType : IEditorDataAccess, ICapacityType, IDatabaseAccesssProperty
    {
        private readonly IDatabaseAccess _databaseAccess;
        public IDatabaseAccess DatabaseAccess => _databaseAccess;

        public CapacityType(IDatabaseAccess databaseAccess)
        {
            this._databaseAccess = databaseAccess;
        }

        /// <summary>
        /// No access level is given here, unlike the delete, order and save methods below.
        /// </summary>
        [MethodAccess(AOB_AccessObject.CapacityType)]
        public Model.CapacityType GetNew(int OFF_Id)
        {
            return new Model.CapacityType() { OFF_Id = OFF_Id };
        }

        [MethodAccess(AOB_AccessObject.CapacityType)]
        public List<Model.CapacityType> SetDefault(int OFF_Id, int CAT_Id)
        {
            var ds = this._databaseAccess.ExecuteDataSet("k2_cat_set_default",
                "OFF_Id", OFF_Id,
                "CAT_Id", CAT_Id);
            return new List<Model.CapacityType>();
        }

        [MethodAccess(AOB_AccessObject.CapacityType)]
        public bool SetActive(int OFF_Id, int CAT_Id, bool CAT_Active)
        {
            return _databaseAccess.ExecuteNonQuery("k2_cat_set_active",
                "OFF_Id", OFF_Id,
                "CAT_Id", CAT_Id,
                "CAT_Active", CAT_Active);
        }

        [MethodAccess(AOB_AccessObject.CapacityType, ACL_AccessLevel.AccessLevel3)]
        public bool CheckDelete(int OFF_Id, int CAT_Id)
        {
            // Deletion is allowed only when the scalar, after Util.CheckForNullInteger, equals 0.
            return Util.CheckForNullInteger(this._databaseAccess.ExecuteScalar("k2_cat_check_delete",
                "OFF_Id", OFF_Id,
                "CAT_Id", CAT_Id)) == 0;

        }

        [MethodAccess(AOB_AccessObject.CapacityType, ACL_AccessLevel.AccessLevel3)]
        public bool Delete(int OFF_Id, int CAT_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_cat_delete",
                "OFF_Id", OFF_Id,
                "CAT_Id", CAT_Id);
        }

        [MethodAccess(AOB_AccessObject.CapacityType, ACL_AccessLevel.AccessLevel2)]
        public bool ChangeOrder(int OFF_Id, int CAT_Id, bool Up)
        {
            // The Up flag is passed as is; the procedure does the actual reordering.
            return _databaseAccess.ExecuteNonQuery("k2_cat_change_order",
                "OFF_Id", OFF_Id,
                "CAT_Id", CAT_Id,
                "Up", Up);
        }

        [MethodAccess(AOB_AccessObject.CapacityType, ACL_AccessLevel.AccessLevel2)]
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            // falling is sent as the Falling parameter, and the procedure sorts all types of the
            // given OFF_Id.
            return _databaseAccess.ExecuteNonQuery("k2_cat_change_order_alpha",
                "OFF_Id", OFF_Id,
                "Falling", falling);
        }

        [MethodAccess(AOB_AccessObject.CapacityType)]
        public List<Model.CapacityType> Search(int OFF_Id, bool activeOnly)
        {
            var ds = _databaseAccess.ExecuteDataSet("k2_cat_get_all",
                "OFF_Id", OFF_Id, "activeOnly", activeOnly);
            return FillModelList(ds);
        }

        private static List<Model.CapacityType> FillModelList(DataSet ds)
        {
            List<Model.CapacityType> result = [];
            // Only the first table is read, and rows keep the order the procedure returns.
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                Model.CapacityType model = new();
                model.LoadAsSearchResult(row);
                result.Add(model);
            }
            return result;
        }

        [MethodAccess(AOB_AccessObject.CapacityType)]
        public Model.CapacityType GetSingle(int OFF_Id, int CAT_Id)
        {
            var ds = this._databaseAccess.ExecuteDataSet("k2_cat_get_single",
                "OFF_Id", OFF_Id, "CAT_Id", CAT_Id);
            var model = new Model.CapacityType();
            // CAT_Id 0 gives a blank model for that OFF_Id even though the procedure has run; any
            // other id must match a row, or Rows[0] throws.
            if (CAT_Id == 0)
            {
                model.OFF_Id = OFF_Id;
            }
            else
            {
                model.Load(ds.Tables[0].Rows[0]);
            }
            return model;
        }

        #region Save

        [MethodAccess(AOB_AccessObject.CapacityType, ACL_AccessLevel.AccessLevel2)]
        [ReferenceIdValue]
        public void Save(Model.CapacityType mod)
        {
            // Sends the name and the four measure fields; the returned id replaces CAT_Id, and the
            // (int) cast throws if the scalar is null or not a boxed int.
            mod.CAT_Id = (int)_databaseAccess.ExecuteScalar("k2_cat_save",
                "OFF_Id", mod.OFF_Id,
                "CAT_Id", mod.CAT_Id,
                "CAT_Name", mod.CAT_Name,
                "CAT_Weight", mod.CAT_Weight,
                "CAT_Area", mod.CAT_Area,
                "CAT_Volume", mod.CAT_Volume,
                "CAT_LoadMeter", mod.CAT_LoadMeter);

        }

        #endregion

    }
}
