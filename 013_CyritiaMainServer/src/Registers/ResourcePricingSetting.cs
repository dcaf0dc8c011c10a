/*
 * Reads and writes resource pricing settings, each a named setting per office holding office
 * resource pricing rows, which in turn hold service-type factor rows. GetSingle builds this
 * three-level tree from a data set with three tables, and GetNew calls it with id 0 to get a blank
 * setting with its office pricing rows prefilled. Save writes the tree back from the top down,
 * handing each parent's returned id to its children before they are written. Search, SetActive,
 * CheckDelete and Delete each make one database call for a setting.
 */
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Registers;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Registers
{
    public class ResourcePricingSetting : IEditorDataAccess, IResourcePricingSetting, IDatabaseAccesssProperty
    {
        // ReSharper disable once MemberCanBePrivate.Global
        private readonly IDatabaseAccess _databaseAccess;
        public IDatabaseAccess DatabaseAccess => _databaseAccess;

        public ResourcePricingSetting(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        #region Interface IResourcePricingSetting : IEditorDataAccess

        [MethodAccess(AOB_AccessObject.RegisterResourcePriceSetting, ACL_AccessLevel.View)]
        public Cyritia.Main.Model.ResourcePricingSetting GetNew(int OFF_Id)
        {
            // Id 0 makes GetSingle skip table 0 and set only OFF_Id, while tables 1 and 2 still
            // fill the office pricing rows and their factors.
            var resourcePricingSetting =
                GetSingle(OFF_Id, 0);
            return resourcePricingSetting;
        }

        #endregion

        #region Interface IResourcePricingSetting : Tab Basic info

        [MethodAccess(AOB_AccessObject.RegisterResourcePriceSetting, ACL_AccessLevel.View)]
        public List<Cyritia.Main.Model.ResourcePricingSetting> SetDefault(int OFF_Id, int RPS_Id)
        {
            var RPSs = new List<Cyritia.Main.Model.ResourcePricingSetting>();
            return RPSs;
        }

        [MethodAccess(AOB_AccessObject.RegisterResourcePriceSetting, ACL_AccessLevel.View)]
        public bool SetActive(int OFF_Id, int RPS_Id, bool RPS_Active)
        {
            // The bool from ExecuteNonQuery is passed straight back to the caller.
            return _databaseAccess.ExecuteNonQuery("k2_rps_set_active",
                "OFF_Id", OFF_Id,
                "RPS_Id", RPS_Id,
                "RPS_Active", RPS_Active
            );
        }

        [MethodAccess(AOB_AccessObject.RegisterResourcePriceSetting, ACL_AccessLevel.Print)]
        public bool CheckDelete(int OFF_Id, int RPS_Id)
        {
            // The setting counts as deletable only when the scalar, after
            // Util.CheckForNullInteger, equals 0; a result of 3, for example, gives false.
            return 0 == Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_rps_check_delete",
                    "OFF_Id", OFF_Id,
                    "RPS_Id", RPS_Id
                )
            );
        }

        [MethodAccess(AOB_AccessObject.RegisterResourcePriceSetting, ACL_AccessLevel.Print)]
        public bool Delete(int OFF_Id, int RPS_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_rps_delete",
                "OFF_Id", OFF_Id,
                "RPS_Id", RPS_Id
            );
        }

        [MethodAccess(AOB_AccessObject.RegisterResourcePriceSetting, ACL_AccessLevel.Edit)]
        public bool ChangeOrder(int OFF_Id, int RPS_Id, bool Up)
        {
            return default;
        }

        [MethodAccess(AOB_AccessObject.RegisterResourcePriceSetting, ACL_AccessLevel.Edit)]
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return default;
        }

        [MethodAccess(AOB_AccessObject.RegisterResourcePriceSetting, ACL_AccessLevel.View)]
        public List<Cyritia.Main.Model.ResourcePricingSetting> Search(int OFF_Id, bool activeOnly)
        {
            var ds = _databaseAccess.ExecuteDataSet("k2_rps_get_all",
                "OFF_Id", OFF_Id,
                "activeOnly", activeOnly
            );

            // Only the first table of the data set is read, and each row is loaded as a search
            // result rather than a full model.
            return FillModelList(ds);
        }

        private static List<Cyritia.Main.Model.ResourcePricingSetting> FillModelList(DataSet ds)
        {
            var models = new List<Cyritia.Main.Model.ResourcePricingSetting>();
            // An empty table gives an empty list.
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                Cyritia.Main.Model.ResourcePricingSetting model = new();
                model.LoadAsSearchResult(row);
                models.Add(model);
            }

            return models;
        }

        [MethodAccess(AOB_AccessObject.RegisterResourcePriceSetting, ACL_AccessLevel.View)]
        public Cyritia.Main.Model.ResourcePricingSetting GetSingle(int OFF_Id, int RPS_Id)
        {
            var ds = _databaseAccess.ExecuteDataSet("k2_rps_get_single",
                "OFF_Id", OFF_Id,
                "RPS_Id", RPS_Id
            );
            var model = new Cyritia.Main.Model.ResourcePricingSetting();

            // For any id other than 0 the code reads Rows[0] of table 0, which throws if the call
            // returned no row for that id.
            if (RPS_Id == 0)
            {
                model.OFF_Id = OFF_Id;
            }
            else
            {
                model.Load(ds.Tables[0].Rows[0]);
            }

            foreach (DataRow row in ds.Tables[1].Rows)
            {
                var ORP = new OfficeResourcePricing();
                // A row with DBNull in ORP_Id stands for an office without a pricing row yet: only
                // OFF_Id and ORP_OFF_Id are copied, and the other fields keep the values of a
                // fresh OfficeResourcePricing. Both int casts throw if those columns are DBNull.
                if (row["ORP_Id"] != DBNull.Value)
                {
                    ORP.Load(row);
                }
                else
                {
                    ORP.OFF_Id = (int)row["OFF_Id"];
                    ORP.ORP_OFF_Id = (int)row["ORP_OFF_Id"];
                }

                model.OfficeResourcePricings.Add(ORP);
            }

            // Each factor goes under the first pricing row whose ORP_Id equals its RPF_ORP_Id; for
            // example, a factor with RPF_ORP_Id 7 joins the row with ORP_Id 7. A factor that
            // matches no row is dropped.
            foreach (DataRow row in ds.Tables[2].Rows)
            {
                var RPF = new ResourcePriceServiceTypeFactor();
                RPF.Load(row);
                foreach (var ORP in model.OfficeResourcePricings)
                {
                    if (ORP.ORP_Id != RPF.RPF_ORP_Id) continue;
                    ORP.ResourcePriceServiceTypeFactors.Add(RPF);
                    break;
                }
            }

            return model;
        }

        [MethodAccess(AOB_AccessObject.RegisterResourcePriceSetting, ACL_AccessLevel.Edit)]
        [ReferenceIdValue]
        public void Save(Cyritia.Main.Model.ResourcePricingSetting mod)
        {
            // The setting itself is saved first, so RPS_Id holds the stored id, whether new or
            // existing, before any child row uses it.
            mod.RPS_Id = (int)_databaseAccess.ExecuteScalar("k2_rps_save",
                "OFF_Id", mod.OFF_Id,
                "RPS_Id", mod.RPS_Id,
                "RPS_Name", mod.RPS_Name
                );

            foreach (var ORP in mod.OfficeResourcePricings)
            {
                // Every pricing row gets the parent id stamped on it, whatever its SaveAction.
                ORP.ORP_RPS_Id = mod.RPS_Id;

                // Only Save is handled here; a pricing row with any other SaveAction sends no call
                // of its own, but its factors below are still processed.
                switch (ORP.SaveAction)
                {
                    case ModelBase.SaveActions.Save:

                        // The id returned by the save call is written back into ORP_Id, which the
                        // factor loop then copies into each factor.
                        ORP.ORP_Id = (int)_databaseAccess.ExecuteScalar("k2_rps_save_office_resource_pricing",
                            "OFF_Id", ORP.OFF_Id,
                            "ORP_Id", ORP.ORP_Id,
                            "ORP_RPS_Id", ORP.ORP_RPS_Id,
                            "ORP_OFF_Id", ORP.ORP_OFF_Id,
                            "ORP_PLI_Id", _databaseAccess.NullIfZeroOrEmpty(ORP.ORP_PLI_Id),
                            "ORP_TAX_Id", _databaseAccess.NullIfZeroOrEmpty(ORP.ORP_TAX_Id),
                            "ORP_ACC_Id", _databaseAccess.NullIfZeroOrEmpty(ORP.ORP_ACC_Id),
                            "ORP_FeeFactor", ORP.ORP_FeeFactor,
                            "ORP_MinimumPrice", ORP.ORP_MinimumPrice,
                            "ORP_MaximumPrice", ORP.ORP_MaximumPrice,
                            "ORP_CopyCustomerPriceIfNoPrice", ORP.ORP_CopyCustomerPriceIfNoPrice,
                            "ORP_AlwaysUseCustomerVAT", ORP.ORP_AlwaysUseCustomerVAT,
                            "ORP_ConsiderCountryAndTerminalVAT", ORP.ORP_ConsiderCountryAndTerminalVAT

                            );
                        break;
                }

                // Factors run after their pricing row, so for a new pricing row RPF_ORP_Id takes
                // the id the save call just returned.
                foreach (var RPF in ORP.ResourcePriceServiceTypeFactors)
                {
                    RPF.RPF_ORP_Id = ORP.ORP_Id;

                    switch (RPF.SaveAction)
                    {
                        case ModelBase.SaveActions.Save:

                            // The office ids sent here come from the parent pricing row
                            // (ORP.OFF_Id and ORP.ORP_OFF_Id), not from the factor.
                            RPF.RPF_Id = (int)_databaseAccess.ExecuteScalar("k2_rps_save_service_type_factor",
                                "OFF_Id", ORP.OFF_Id,
                                "RPF_Id", RPF.RPF_Id,
                                "RPF_ORP_OFF_Id", ORP.ORP_OFF_Id,
                                "RPF_ORP_Id", ORP.ORP_Id,
                                "RPF_CUS_Id", RPF.RPF_CUS_Id,
                                "RPF_PST_Id", RPF.RPF_PST_Id,
                                "RPF_PVT_Id", RPF.RPF_PVT_Id,
                                "RPF_FeeFactor", RPF.RPF_FeeFactor,
                                "RPF_MinimumPrice", RPF.RPF_MinimumPrice,
                                "RPF_MaximumPrice", RPF.RPF_MaximumPrice,
                                "RPF_CreditPartInterval", RPF.RPF_CreditPartInterval,
                                "RPF_Order", RPF.RPF_Order
                                );
                            break;
                        case ModelBase.SaveActions.Delete:
                            // The delete passes the factor's own OFF_Id and id; afterwards RPF_Id
                            // is reset to 0.
                            _databaseAccess.ExecuteNonQuery("k2_rps_delete_service_type_factor",
                                "OFF_Id", RPF.OFF_Id,
                                "RPF_Id", RPF.RPF_Id
                                );
                            RPF.RPF_Id = 0;
                            break;
                    }
                }
            }
        }
        
        #endregion
    }
        
}
