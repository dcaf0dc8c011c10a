/*
 * Manages vehicle type records, together with their per-category capacities and routing
 * attributes, through stored procedures on an injected IDatabaseAccess. GetSingle reads three
 * result tables into one model: the base row, capacity rows added through AddVehicleTypeCapacity,
 * and RoutingAttribute rows. Save reverses that path. It stores the base record first to get
 * VHT_Id, then saves each capacity, then hands the routing attributes to a RoutingAttributes
 * helper built on the same database access. Search and GetAllVehicleTypes both list types: the
 * first uses LoadAsSearchResult with an active filter, the second uses the full Load with name and
 * code filters.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Utility;
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Server.Interfaces.Registers;

namespace Cyritia.Main.Server.Registers
{
    public class VehicleType : IEditorDataAccess, IVehicleType, IDatabaseAccesssProperty
    {
        public IDatabaseAccess DatabaseAccess => _databaseAccess;
        private readonly IDatabaseAccess _databaseAccess;
        public VehicleType(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        [MethodAccess(Tables.AOB_AccessObject.VHT, Tables.ACL_AccessLevel.EMPLOYEE)]
        public Cyritia.Main.Model.VehicleType GetNew(int OFF_Id)
        {
            var output = new Cyritia.Main.Model.VehicleType();
            // Only OFF_Id is set, and capacities and routing attributes stay as the model's
            // constructor leaves them.
            output.OFF_Id = OFF_Id;
            return output;
        }

        [MethodAccess(Tables.AOB_AccessObject.VHT, Tables.ACL_AccessLevel.EMPLOYEE)]
        public List<Cyritia.Main.Model.VehicleType> SetDefault(int OFF_Id, int VHT_Id)
        {
            var ds = _databaseAccess.ExecuteDataSet("k2_vht_set_default",
                                        "OFF_Id", OFF_Id,
                                        "VHT_Id", VHT_Id);
            return new List<Cyritia.Main.Model.VehicleType>();
        }

        [MethodAccess(Tables.AOB_AccessObject.VHT, Tables.ACL_AccessLevel.EMPLOYEE)]
        public bool SetActive(int OFF_Id, int VHT_Id, bool VHT_Active)
        {
            // Sends the active flag as given and returns the bool that ExecuteNonQuery reports.
            return _databaseAccess.ExecuteNonQuery("k2_vht_set_active",
                                       "OFF_Id", OFF_Id,
                                       "VHT_Id", VHT_Id,
                                       "VHT_Active", VHT_Active);
        }

        [MethodAccess(Tables.AOB_AccessObject.VHT, Tables.ACL_AccessLevel.Administrator)]
        public bool CheckDelete(int OFF_Id, int VHT_Id)
        {
            // Returns true only when the integer from the check procedure is zero; any other value
            // gives false.
            return Util.CheckForNullInteger(
                    _databaseAccess.ExecuteScalar("k2_vht_check_delete",
                                  "OFF_Id", OFF_Id,
                                  "VHT_Id", VHT_Id)) == 0;
        }

        [MethodAccess(Tables.AOB_AccessObject.VHT, Tables.ACL_AccessLevel.Administrator)]
        public bool Delete(int OFF_Id, int VHT_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_vht_delete",
                                         "OFF_Id", OFF_Id,
                                         "VHT_Id", VHT_Id);
        }

        [MethodAccess(Tables.AOB_AccessObject.VHT, Tables.ACL_AccessLevel.SUPERUSER)]
        public bool ChangeOrder(int OFF_Id, int VHT_Id, bool Up)
        {
            // The Up flag is passed through unchanged as the direction for moving the record
            // identified by VHT_Id.
            return _databaseAccess.ExecuteNonQuery("k2_vht_change_order",
                                       "OFF_Id", OFF_Id,
                                       "VHT_Id", VHT_Id,
                                       "Up", Up);
        }

        [MethodAccess(Tables.AOB_AccessObject.VHT, Tables.ACL_AccessLevel.SUPERUSER)]
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            // Only OFF_Id and the Falling direction are sent, with no record id.
            return _databaseAccess.ExecuteNonQuery("k2_vht_change_order_alpha",
                                       "OFF_Id", OFF_Id,
                                       "Falling", falling);
        }

        [MethodAccess(Tables.AOB_AccessObject.VHT, Tables.ACL_AccessLevel.EMPLOYEE)]
        public List<Cyritia.Main.Model.VehicleType> Search(int OFF_Id, bool activeOnly)
        {
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_vht_get_all",
                                        "OFF_Id", OFF_Id,
                                        "activeOnly", activeOnly);
            return FillModelList(ds);
        }

        [MethodAccess(Tables.AOB_AccessObject.Z_NONE, Tables.ACL_AccessLevel.EMPLOYEE)]
        public List<Cyritia.Main.Model.VehicleType> GetAllVehicleTypes(int OFF_Id, string VHT_Name, string VHT_Code, bool includeInactive)
        {
            // Null name or code filters become empty strings, so the procedure never receives null
            // for them. includeInactive has the opposite sense of the activeOnly flag used by
            // Search.
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_api_vehicle_types_get_all",
                "OFF_Id", OFF_Id,
                "VHT_Name", VHT_Name ?? "",
                "VHT_Code", VHT_Code ?? "",
                "IncludeInactive", includeInactive);

            // Each row is loaded with the full Load rather than LoadAsSearchResult, the same
            // loader GetSingle uses for the base row. Capacities and routing attributes are not
            // added here.
            var list = new List<Cyritia.Main.Model.VehicleType>();
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                var vehicleType = new Cyritia.Main.Model.VehicleType();
                vehicleType.Load(dr);
                list.Add(vehicleType);
            }
            return list;
        }

        private static List<Cyritia.Main.Model.VehicleType> FillModelList(DataSet ds)
        {
            var list = new List<Cyritia.Main.Model.VehicleType>();
            // Only the first table is read, and an empty table gives an empty list.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                var prmod = new Cyritia.Main.Model.VehicleType();
                prmod.LoadAsSearchResult(dr);
                list.Add(prmod);
            }
            return list;
        }

        [MethodAccess(Tables.AOB_AccessObject.VHT, Tables.ACL_AccessLevel.EMPLOYEE)]
        public Cyritia.Main.Model.VehicleType GetSingle(int OFF_Id, int VHT_Id)
        {
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_vht_get_single",
                                        "OFF_Id", OFF_Id,
                                        "VHT_Id", VHT_Id);
            var mod = new Cyritia.Main.Model.VehicleType();
            // An id of 0, or a DataSet that Util.DataSetEmpty reports as empty, gives a blank
            // model carrying only OFF_Id, so those cases never reach the Rows[0] lookup.
            if (VHT_Id == 0 || Util.DataSetEmpty(ds))
            {
                mod.OFF_Id = OFF_Id;
            }
            else
            {
                mod.Load(ds.Tables[0].Rows[0]);
                // The second table supplies capacity rows and the third supplies routing attribute
                // rows. Both must be present whenever the first has data, since indexing Tables[1]
                // or Tables[2] on a shorter set throws.
                foreach (DataRow dr in ds.Tables[1].Rows)
                    mod.AddVehicleTypeCapacity(dr);
                foreach (DataRow dr in ds.Tables[2].Rows)
                {
                    var ra = new RoutingAttribute();
                    ra.Load(dr);
                    mod.RoutingAttributes.Add(ra);
                }
            }
            return mod;
        }

        [MethodAccess(Tables.AOB_AccessObject.VHT, Tables.ACL_AccessLevel.SUPERUSER)]
        [ReferenceIdValue]
        public void Save(Cyritia.Main.Model.VehicleType mod)
        {
            // A null code becomes an empty string before the call, and VHT_RoutingVehicleProfile
            // gets the same treatment inline below.
            if (mod.VHT_Code == null) mod.VHT_Code = "";
            // The returned id is unboxed into mod.VHT_Id before the loops that follow, because
            // they send mod.VHT_Id. This way a new type's capacities and attributes are tied to
            // its newly assigned id rather than to the value the model held before.
            mod.VHT_Id = (int)_databaseAccess.ExecuteScalar("k2_vht_save",
                                "OFF_Id", mod.OFF_Id,
                                "VHT_Id", mod.VHT_Id,
                                "VHT_FUE_Id", mod.VHT_FUE_Id,
                                "VHT_Code", mod.VHT_Code,
                                "VHT_Name", mod.VHT_Name,
                                "VHT_PreferredRoutes", mod.VHT_PreferredRoutes,
                                "VHT_IconIndex", mod.VHT_IconIndex,
                                "VHT_Weight", mod.VHT_Weight,
                                "VHT_Area", mod.VHT_Area,
                                "VHT_Volume", mod.VHT_Volume,
                                "VHT_LoadMeter", mod.VHT_LoadMeter,
                                "VHT_ExtraDimension1", mod.VHT_ExtraDimension1,
                                "VHT_ExtraDimension2", mod.VHT_ExtraDimension2,
                                "VHT_ExtraDimension3", mod.VHT_ExtraDimension3,
                                "VHT_ExtraDimension4", mod.VHT_ExtraDimension4,
                                "VHT_ExtraDimension5", mod.VHT_ExtraDimension5,
                                "VHT_EmissionGramPerKM", mod.VHT_EmissionGramPerKM,
                                "VHT_FuelConsumption", mod.VHT_FuelConsumption,
                                "VHT_EmissionPricingWeightCapacity", mod.VHT_EmissionPricingWeightCapacity,
                                "VHT_BackgroundColor", mod.VHT_BackgroundColor,
                                "VHT_ForegroundColor", mod.VHT_ForegroundColor,
                                "VHT_IsTrailer", mod.VHT_IsTrailer,
                                "VHT_UseTruckAttributesMapLayer", mod.VHT_UseTruckAttributesMapLayer,
                                "VHT_EMC_Id_Routing", _databaseAccess.NullIfZeroOrEmpty(mod.VHT_EMC_Id_Routing),
                                "VHT_RoutingCo2EmissionClassEU", _databaseAccess.NullIfZeroOrEmpty(mod.VHT_RoutingCo2EmissionClassEU),
                                "VHT_RoutingTotalWeight", mod.VHT_RoutingTotalWeight,
                                "VHT_RoutingAxleWeight", mod.VHT_RoutingAxleWeight,
                                "VHT_RoutingNumberOfAxles", mod.VHT_RoutingNumberOfAxles,
                                "VHT_RoutingHeight", mod.VHT_RoutingHeight,
                                "VHT_RoutingLength", mod.VHT_RoutingLength,
                                "VHT_RoutingWidth", mod.VHT_RoutingWidth,
                                "VHT_RoutingCylinderCapacity", mod.VHT_RoutingCylinderCapacity,
                                "VHT_RoutingHeightAboveFrontAxle", mod.VHT_RoutingHeightAboveFrontAxle,
                                "VHT_PreferredRoutesPenalty", mod.VHT_PreferredRoutesPenalty,
                                "VHT_RoutingParticleFilterInstalled", mod.VHT_RoutingParticleFilterInstalled,
                                "VHT_RoutingVehicleProfile", mod.VHT_RoutingVehicleProfile ?? "");

            // Each capacity is saved with its own call, keyed by VHT_Id and CAT_Id. Only entries
            // present in the list are sent, so nothing here removes capacities that are missing
            // from it.
            foreach (VehicleTypeCapacity vtc in mod.VehicleTypeCapacities)
            {
                _databaseAccess.ExecuteNonQuery("k2_vht_save_vehicle_type_capacity",
                        "OFF_Id", mod.OFF_Id,
                        "VHT_Id", mod.VHT_Id,
                        "CAT_Id", vtc.VTC_CAT_Id,
                        "VTC_Quantity", vtc.VTC_Quantity);
            }
            // The helper is built on this class's database access object, so routing attributes go
            // through the same IDatabaseAccess as the type itself.
            RoutingAttributes rat = new RoutingAttributes(_databaseAccess);
            foreach (RoutingAttribute ra in mod.RoutingAttributes)
            {
                // OFF_Id and RAT_VHT_Id are stamped from the saved type onto every attribute, so
                // attributes created with a new type point at its fresh id.
                ra.OFF_Id = mod.OFF_Id;
                ra.RAT_VHT_Id = mod.VHT_Id;
            }
            // The whole attribute list is passed to RoutingAttributes.Save in one call, after all
            // capacity rows have been written.
            rat.Save(mod.RoutingAttributes);
        }
    }
}
