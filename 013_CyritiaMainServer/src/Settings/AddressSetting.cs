/*
 * Serves the address-setting editor by listing, loading, deleting and saving address settings and
 * their element rows through named stored procedures on the injected database access. Every public
 * method carries a MethodAccess attribute naming the AddressSetting object, and some also give an
 * access level. Records are keyed by OFF_Id plus ADS_Id, and an ADS_Id of 0 stands for a setting
 * not yet stored. Save writes the stored id back into the model, and SaveRows takes that id for
 * each element row, so a new setting is saved before its rows.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Settings;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Settings;
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Server.Settings
{
    public class AddressSetting : IEditorDataAccess, IAddressSetting, IDatabaseAccesssProperty
    {
        /// <summary>
        /// Single database gateway used by every call here; it is also exposed through
        /// DatabaseAccess.
        /// </summary>
        private readonly IDatabaseAccess _databaseAccess;
        public IDatabaseAccess DatabaseAccess => _databaseAccess;

        public AddressSetting(IDatabaseAccess databaseAccess)
        {
            this._databaseAccess = databaseAccess;
        }

        [MethodAccess(AOB_AccessObject.AddressSetting, ACL_AccessLevel.AccessLevel1)]
        public Model.AddressSetting GetNew(int OFF_Id)
        {
            return new Model.AddressSetting() { OFF_Id = OFF_Id };
        }

        [MethodAccess(AOB_AccessObject.AddressSetting, ACL_AccessLevel.AccessLevel1)]
        public List<Model.AddressSetting> SetDefault(int OFF_Id, int ADS_Id)
        {
            // not needed
            return new List<Model.AddressSetting>();
        }

        [MethodAccess(AOB_AccessObject.AddressSetting, ACL_AccessLevel.AccessLevel2)]
        public bool SetActive(int OFF_Id, int ADS_Id, bool ADS_Active)
        {
            // not needed
            return false;
        }

        [MethodAccess(AOB_AccessObject.AddressSetting, ACL_AccessLevel.AccessLevel3)]
        public bool CheckDelete(int OFF_Id, int ADS_Id)
        {
            // Deletion is allowed only when the procedure's scalar, after
            // Util.CheckForNullInteger, equals 0; any other value blocks it.
            return Util.CheckForNullInteger(this._databaseAccess.ExecuteScalar("k2_ads_check_delete",
                "OFF_Id", OFF_Id,
                "ADS_Id", ADS_Id)) == 0;

        }

        [MethodAccess(AOB_AccessObject.AddressSetting, ACL_AccessLevel.AccessLevel3)]
        public bool Delete(int OFF_Id, int ADS_Id)
        {
            // Does not call CheckDelete itself; checking and deleting are separate calls, and the
            // bool from ExecuteNonQuery is returned unchanged.
            return _databaseAccess.ExecuteNonQuery("k2_ads_delete",
                "OFF_Id", OFF_Id,
                "ADS_Id", ADS_Id);
        }

        [MethodAccess(AOB_AccessObject.AddressSetting, ACL_AccessLevel.AccessLevel2)]
        public bool ChangeOrder(int OFF_Id, int ADS_Id, bool Up)
        {
            // not needed
            return false;
        }

        [MethodAccess(AOB_AccessObject.AddressSetting, ACL_AccessLevel.AccessLevel2)]
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            // not needed
            return false;
        }

        [MethodAccess(AOB_AccessObject.AddressSetting)]
        public List<Model.AddressSetting> Search(int OFF_Id, bool activeOnly)
        {
            // activeOnly is passed through to the procedure, which does any filtering; nothing is
            // filtered in C#.
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_ads_get_all",
                "OFF_Id", OFF_Id, "activeOnly", activeOnly);
            return FillModelList(ds);
        }

        private static List<Model.AddressSetting> FillModelList(DataSet ds)
        {
            List<Model.AddressSetting> result = [];
            // Only the first result table is read, and each row goes through LoadAsSearchResult,
            // so the list keeps the procedure's row order and is empty when no rows come back.
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                Model.AddressSetting model = new();
                model.LoadAsSearchResult(row);
                result.Add(model);
            }
            return result;
        }

        [MethodAccess(AOB_AccessObject.AddressSetting)]
        public Model.AddressSetting GetSingle(int OFF_Id, int ADS_Id)
        {
            // The procedure runs even for ADS_Id 0, whose result is then ignored.
            DataSet ds = this._databaseAccess.ExecuteDataSet("k2_ads_get_single",
                "OFF_Id", OFF_Id, "ADS_Id", ADS_Id);
            var model = new Model.AddressSetting();
            // ADS_Id 0 yields a blank model for that OFF_Id, like GetNew; any other id must match
            // a row, since Rows[0] on an empty table throws IndexOutOfRangeException.
            if (ADS_Id == 0)
            {
                model.OFF_Id = OFF_Id;
            }
            else
            {
                model.Load(ds.Tables[0].Rows[0]);
            }
            return model;
        }

        [MethodAccess(AOB_AccessObject.AddressSetting)]
        public List<AddressSettingRow> GetRows(int OFF_Id, int ADS_Id)
        {
            List<AddressSettingRow> result = [];
            // Elements come from the first result table, loaded in the order the procedure returns
            // them.
            DataSet ds = this._databaseAccess.ExecuteDataSet("k2_ads_get_address_elements",
                "OFF_Id", OFF_Id, "ADS_Id", ADS_Id);
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                var model = new AddressSettingRow();
                model.Load(row);
                result.Add(model);
            }
            return result;
        }

        #region Save

        [MethodAccess(AOB_AccessObject.AddressSetting, ACL_AccessLevel.AccessLevel2)]
        [ReferenceIdValue]
        public void Save(Model.AddressSetting mod)
        {
            // The procedure returns the stored id, which overwrites ADS_Id so a model saved with
            // id 0 then carries its new id; the direct (int) cast throws if the scalar is null or
            // not a boxed int.
            mod.ADS_Id = (int)_databaseAccess.ExecuteScalar("k2_ads_save",
                "OFF_Id", mod.OFF_Id,
                "ADS_Id", mod.ADS_Id,
                "ADS_Name", mod.ADS_Name);
        }

        [MethodAccess(AOB_AccessObject.AddressSetting, ACL_AccessLevel.AccessLevel2)]
        [ReferenceIdValue]
        public void SaveRows(IList<AddressSettingRow> models, int ADS_Id)
        {
            // Each row is a separate procedure call; the row's own OFF_Id is sent, but the parent
            // id comes from the ADS_Id argument, not from the row.
            foreach (var model in models)
            {
                // The returned id replaces ASE_Id, so a row sent with ASE_Id 0 comes back holding
                // its stored id.
                model.ASE_Id = (int)_databaseAccess.ExecuteScalar("k2_ads_save_address_element",
                    "OFF_Id", model.OFF_Id,
                    "ASE_Id", model.ASE_Id,
                    "ASE_ADS_Id", ADS_Id,
                    "ASE_AET_Id", model.AET_Id,
                    "ASE_MajorStop", model.ASE_MajorStop,
                    "ASE_Mandatory", model.ASE_Mandatory,
                    "ASE_Visible", model.ASE_Visible,
                    "ASE_IncludeInAddressLookupSearchResult", model.ASE_IncludeInAddressLookupSearchResult);
            }
        }

        #endregion

    }
}
