/*
 * Fetches cached rows for many record kinds by running one stored procedure per kind through the
 * shared _databaseAccess field. Most methods follow one path: each List<int> of ids is turned into
 * a DataTable by GetIdDataTable, the procedure runs through ExecuteDataSet with alternating
 * parameter-name and value arguments, and the resulting DataSet goes to ParseResults together with
 * OFF_Id. ParseResults' List<ResultContainer> is what those methods return.
 * GetDesignShipmentSettings and GetOrderDesignShipmentProperties instead take a single id and
 * return the raw DataSet. The methods share no state beyond _databaseAccess, each makes one
 * ExecuteDataSet call, and they can be called in any order.
 */
using Cyritia.Main.Model;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.Server
{
    public partial class Cache : Server.Interfaces.ICache, IDatabaseAccesssProperty
    {
        /// <summary>
        /// Template for every list-based getter below. OFF_Id goes in as a plain name/value pair.
        /// The id list goes in as a DataTable under a name string carrying the '=tabletype:Id'
        /// suffix. The procedure name and the parameter names are string literals, so the compiler
        /// never checks them against the database.
        /// </summary>
        [Model.MethodAccess(Model.Tables.AOB_AccessObject.PriceRate_DailyRates, Model.Tables.ACL_AccessLevel.Read)]
        public List<Model.Cache.ResultContainer> GetBinaryDataPrograms(int OFF_Id, List<int> BDP_Ids)
        {
            // ExecuteDataSet takes the procedure name, then names and values in strict
            // alternation. Dropping or reordering one element would shift every later name onto
            // the wrong value, so edits must keep each name directly before its value.
            DataSet dataSet = _databaseAccess.ExecuteDataSet("k2_cache_get_binary_data_programs",
                "OFF_Id", OFF_Id,
                "BDP_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(BDP_Ids));

            // ParseResults gets the same OFF_Id that was sent to the procedure, plus the whole
            // DataSet. Its list is returned without further filtering or sorting.
            return ParseResults(OFF_Id, dataSet);
        }
        /// <summary>
        /// Same shape as GetBinaryDataPrograms, with POP_Ids as the only id filter passed to the
        /// pod type spawns procedure.
        /// </summary>
        [Model.MethodAccess(Model.Tables.AOB_AccessObject.PriceRate_DailyRates, Model.Tables.ACL_AccessLevel.Read)]
        public List<Model.Cache.ResultContainer> GetPodTypeSpawns(int OFF_Id, List<int> POP_Ids)
        {
            // The "POP_Ids" name string is independent of the C# parameter name. Renaming the
            // argument does not change what the procedure receives, but editing the string does.
            DataSet dataSet = _databaseAccess.ExecuteDataSet("k2_cache_get_pod_type_spawns",
                "OFF_Id", OFF_Id,
                "POP_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(POP_Ids));

            return ParseResults(OFF_Id, dataSet);
        }
        /// <summary>
        /// PSX_Ids is the single id table here. The procedure name, not the method name, decides
        /// which rows come back.
        /// </summary>
        [Model.MethodAccess(Model.Tables.AOB_AccessObject.PriceRate_DailyRates, Model.Tables.ACL_AccessLevel.Read)]
        public List<Model.Cache.ResultContainer> GetPodTypeSpawnPackageCopyModes(int OFF_Id, List<int> PSX_Ids)
        {
            DataSet dataSet = _databaseAccess.ExecuteDataSet("k2_cache_get_pod_type_spawn_package_copy_modes",
                "OFF_Id", OFF_Id,
                "PSX_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(PSX_Ids));

            return ParseResults(OFF_Id, dataSet);
        }
        /// <summary>
        /// Takes two id lists. POT_Ids and POX_Ids are each converted by their own GetIdDataTable
        /// call and passed as separate '=tabletype:Id' arguments, in that order after OFF_Id.
        /// </summary>
        [Model.MethodAccess(Model.Tables.AOB_AccessObject.PriceRate_DailyRates, Model.Tables.ACL_AccessLevel.Read)]
        public List<Model.Cache.ResultContainer> GetPodTypeSpawnTypes(int OFF_Id, List<int> POT_Ids, List<int> POX_Ids)
        {
            // Each list becomes its own DataTable, so the two filters stay distinct rather than
            // being merged into one id set.
            DataSet dataSet = _databaseAccess.ExecuteDataSet("k2_cache_get_pod_type_spawn_types",
                "OFF_Id", OFF_Id,
                "POT_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(POT_Ids),
                "POX_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(POX_Ids));

            return ParseResults(OFF_Id, dataSet);
        }

        /// <summary>
        /// The SWU_Ids list feeds the color types procedure. Its prefix differs from the method
        /// name, so only this call links the two.
        /// </summary>
        [Model.MethodAccess(Model.Tables.AOB_AccessObject.PriceRate_DailyRates, Model.Tables.ACL_AccessLevel.Read)]
        public List<Model.Cache.ResultContainer> GetColorTypes(int OFF_Id, List<int> SWU_Ids)
        {
            DataSet dataSet = _databaseAccess.ExecuteDataSet("k2_cache_get_color_types",
                "OFF_Id", OFF_Id,
                "SWU_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(SWU_Ids));

            return ParseResults(OFF_Id, dataSet);
        }

        /// <summary>
        /// Single-list getter for state window windows, keyed by SWW_Ids.
        /// </summary>
        [Model.MethodAccess(Model.Tables.AOB_AccessObject.PriceRate_DailyRates, Model.Tables.ACL_AccessLevel.Read)]
        public List<Model.Cache.ResultContainer> GetStateWindowWindows(int OFF_Id, List<int> SWW_Ids)
        {
            DataSet dataSet = _databaseAccess.ExecuteDataSet("k2_cache_get_state_window_windows",
                "OFF_Id", OFF_Id,
                "SWW_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(SWW_Ids));

            return ParseResults(OFF_Id, dataSet);
        }
        /// <summary>
        /// Counterpart to GetStateWindowWindows for panes, keyed by SWP_Ids and using its own
        /// procedure.
        /// </summary>
        [Model.MethodAccess(Model.Tables.AOB_AccessObject.PriceRate_DailyRates, Model.Tables.ACL_AccessLevel.Read)]
        public List<Model.Cache.ResultContainer> GetStateWindowPanes(int OFF_Id, List<int> SWP_Ids)
        {
            DataSet dataSet = _databaseAccess.ExecuteDataSet("k2_cache_get_state_window_panes",
                "OFF_Id", OFF_Id,
                "SWP_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(SWP_Ids));

            return ParseResults(OFF_Id, dataSet);
        }

        /// <summary>
        /// Sends RAT_Ids to the routing attributes procedure and parses the result like its
        /// neighbours.
        /// </summary>
        [Model.MethodAccess(Model.Tables.AOB_AccessObject.PriceRate_DailyRates, Model.Tables.ACL_AccessLevel.Read)]
        public List<Model.Cache.ResultContainer> GetRoutingAttributes(int OFF_Id, List<int> RAT_Ids)
        {
            DataSet dataSet = _databaseAccess.ExecuteDataSet("k2_cache_get_routing_attributes",
                "OFF_Id", OFF_Id,
                "RAT_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(RAT_Ids));

            return ParseResults(OFF_Id, dataSet);
        }

        /// <summary>
        /// Column controls are fetched by ROC_Ids alone. GetRouteOptimizerColumnControlSettings
        /// below takes its filters separately.
        /// </summary>
        [Model.MethodAccess(Model.Tables.AOB_AccessObject.PriceRate_DailyRates, Model.Tables.ACL_AccessLevel.Read)]
        public List<Model.Cache.ResultContainer> GetRouteOptimizerColumnControls(int OFF_Id, List<int> ROC_Ids)
        {
            DataSet dataSet = _databaseAccess.ExecuteDataSet("k2_cache_get_route_optimizer_column_controls",
                "OFF_Id", OFF_Id,
                "ROC_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(ROC_Ids));

            return ParseResults(OFF_Id, dataSet);
        }

        /// <summary>
        /// Uses the k2_cache2_ procedure prefix, unlike the k2_cache_ prefix of
        /// GetRouteOptimizerSettings. Both accept ROS_Ids, but this one also takes ROO_Ids as a
        /// second table.
        /// </summary>
        [Model.MethodAccess(Model.Tables.AOB_AccessObject.PriceRate_DailyRates, Model.Tables.ACL_AccessLevel.Read)]
        public List<Model.Cache.ResultContainer> GetRouteOptimizerColumnControlSettings(int OFF_Id, List<int> ROS_Ids, List<int> ROO_Ids)
        {
            // The ROS_Ids pair precedes the ROO_Ids pair. Swapping the two values, but not the
            // names, would send each list under the other's name.
            DataSet dataSet = _databaseAccess.ExecuteDataSet("k2_cache2_get_route_optimizer_column_control_settings",
                "OFF_Id", OFF_Id,
                "ROS_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(ROS_Ids),
                "ROO_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(ROO_Ids));

            return ParseResults(OFF_Id, dataSet);
        }

        /// <summary>
        /// Same ROS_Ids name as in GetRouteOptimizerColumnControlSettings, but here it is the only
        /// filter and the procedure uses the k2_cache_ prefix.
        /// </summary>
        [Model.MethodAccess(Model.Tables.AOB_AccessObject.PriceRate_DailyRates, Model.Tables.ACL_AccessLevel.Read)]
        public List<Model.Cache.ResultContainer> GetRouteOptimizerSettings(int OFF_Id, List<int> ROS_Ids)
        {
            DataSet dataSet = _databaseAccess.ExecuteDataSet("k2_cache_get_route_optimizer_settings",
                "OFF_Id", OFF_Id,
                "ROS_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(ROS_Ids));

            return ParseResults(OFF_Id, dataSet);
        }
        /// <summary>
        /// Customer import settings are filtered by CIS_Ids and returned through ParseResults.
        /// </summary>
        [Model.MethodAccess(Model.Tables.AOB_AccessObject.PriceRate_DailyRates, Model.Tables.ACL_AccessLevel.Read)]
        public List<Model.Cache.ResultContainer> GetCustomerImportSettings(int OFF_Id, List<int> CIS_Ids)
        {
            DataSet dataSet = _databaseAccess.ExecuteDataSet("k2_cache_get_customer_import_settings",
                "OFF_Id", OFF_Id,
                "CIS_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(CIS_Ids));

            return ParseResults(OFF_Id, dataSet);
        }

        /// <summary>
        /// PDI_Ids selects the price discounts. The result shape is decided by ParseResults, not by
        /// this method.
        /// </summary>
        [Model.MethodAccess(Model.Tables.AOB_AccessObject.PriceRate_DailyRates, Model.Tables.ACL_AccessLevel.Read)]
        public List<Model.Cache.ResultContainer> GetPriceDiscounts(int OFF_Id, List<int> PDI_Ids)
        {
            DataSet dataSet = _databaseAccess.ExecuteDataSet("k2_cache_get_price_discounts",
                "OFF_Id", OFF_Id,
                "PDI_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(PDI_Ids));

            return ParseResults(OFF_Id, dataSet);
        }

        /// <summary>
        /// Home delivery settings use HSE_Ids. The related status getter further down uses HDS_Ids
        /// and a k2_cache2_ procedure.
        /// </summary>
        [Model.MethodAccess(Model.Tables.AOB_AccessObject.PriceRate_DailyRates, Model.Tables.ACL_AccessLevel.Read)]
        public List<Model.Cache.ResultContainer> GetHomeDeliverySettings(int OFF_Id, List<int> HSE_Ids)
        {
            DataSet dataSet = _databaseAccess.ExecuteDataSet("k2_cache_get_home_delivery_settings",
                "OFF_Id", OFF_Id,
                "HSE_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(HSE_Ids));

            return ParseResults(OFF_Id, dataSet);
        }
        /// <summary>
        /// Ferry bookings are fetched by FBO_Ids. GetFerryBookingResources reuses the same name
        /// string as its first table.
        /// </summary>
        [Model.MethodAccess(Model.Tables.AOB_AccessObject.PriceRate_DailyRates, Model.Tables.ACL_AccessLevel.Read)]
        public List<Model.Cache.ResultContainer> GetFerryBookings(int OFF_Id, List<int> FBO_Ids)
        {
            DataSet dataSet = _databaseAccess.ExecuteDataSet("k2_cache_get_ferry_bookings",
                "OFF_Id", OFF_Id,
                "FBO_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(FBO_Ids));

            return ParseResults(OFF_Id, dataSet);
        }

        /// <summary>
        /// Departures are a separate procedure keyed by FDE_Ids, with no link to the booking lists
        /// here.
        /// </summary>
        [Model.MethodAccess(Model.Tables.AOB_AccessObject.PriceRate_DailyRates, Model.Tables.ACL_AccessLevel.Read)]
        public List<Model.Cache.ResultContainer> GetFerryDepartures(int OFF_Id, List<int> FDE_Ids)
        {
            DataSet dataSet = _databaseAccess.ExecuteDataSet("k2_cache_get_ferry_departures",
                "OFF_Id", OFF_Id,
                "FDE_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(FDE_Ids));

            return ParseResults(OFF_Id, dataSet);
        }

        /// <summary>
        /// Sends two tables, FBO_Ids and then FBR_Ids, so resources can be filtered by booking ids
        /// and by their own ids in the same call.
        /// </summary>
        [Model.MethodAccess(Model.Tables.AOB_AccessObject.PriceRate_DailyRates, Model.Tables.ACL_AccessLevel.Read)]
        public List<Model.Cache.ResultContainer> GetFerryBookingResources(int OFF_Id, List<int> FBO_Ids, List<int> FBR_Ids)
        {
            DataSet dataSet = _databaseAccess.ExecuteDataSet("k2_cache_get_ferry_booking_resources",
                "OFF_Id", OFF_Id,
                "FBO_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(FBO_Ids),
                "FBR_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(FBR_Ids));

            return ParseResults(OFF_Id, dataSet);
        }
        /// <summary>
        /// Booking statuses are keyed by FBT_Ids through a single table argument.
        /// </summary>
        [Model.MethodAccess(Model.Tables.AOB_AccessObject.PriceRate_DailyRates, Model.Tables.ACL_AccessLevel.Read)]
        public List<Model.Cache.ResultContainer> GetFerryBookingStatuses(int OFF_Id, List<int> FBT_Ids)
        {
            DataSet dataSet = _databaseAccess.ExecuteDataSet("k2_cache_get_ferry_booking_statuses",
                "OFF_Id", OFF_Id,
                "FBT_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(FBT_Ids));

            return ParseResults(OFF_Id, dataSet);
        }

        /// <summary>
        /// OSS_Ids selects order check setting searches from its k2_cache_ procedure.
        /// </summary>
        [Model.MethodAccess(Model.Tables.AOB_AccessObject.PriceRate_DailyRates, Model.Tables.ACL_AccessLevel.Read)]
        public List<Model.Cache.ResultContainer> GetOrderCheckSettingSearches(int OFF_Id, List<int> OSS_Ids)
        {
            DataSet dataSet = _databaseAccess.ExecuteDataSet("k2_cache_get_order_check_setting_searches",
                "OFF_Id", OFF_Id,
                "OSS_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(OSS_Ids));

            return ParseResults(OFF_Id, dataSet);
        }
        /// <summary>
        /// The method name and procedure name both end in "statuss". The string literal must keep
        /// that spelling for the call to reach this procedure.
        /// </summary>
        [Model.MethodAccess(Model.Tables.AOB_AccessObject.PriceRate_DailyRates, Model.Tables.ACL_AccessLevel.Read)]
        public List<Model.Cache.ResultContainer> GetHomeDeliveryStatuss(int OFF_Id, List<int> HDS_Ids)
        {
            DataSet dataSet = _databaseAccess.ExecuteDataSet("k2_cache2_get_home_delivery_statuss",
                "OFF_Id", OFF_Id,
                "HDS_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(HDS_Ids));

            return ParseResults(OFF_Id, dataSet);
        }

        /// <summary>
        /// One of the two-list k2_cache2_ getters. NOP_Ids is sent first and NPS_Ids second, each
        /// as its own table argument after OFF_Id.
        /// </summary>
        [Model.MethodAccess(Model.Tables.AOB_AccessObject.PriceRate_DailyRates, Model.Tables.ACL_AccessLevel.Read)]
        public List<Model.Cache.ResultContainer> GetNotificationPreferenceSelections(int OFF_Id, List<int> NOP_Ids, List<int> NPS_Ids)
        {
            DataSet dataSet = _databaseAccess.ExecuteDataSet("k2_cache2_get_notification_preference_selections",
                "OFF_Id", OFF_Id,
                "NOP_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(NOP_Ids),
                "NPS_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(NPS_Ids));

            return ParseResults(OFF_Id, dataSet);
        }
        /// <summary>
        /// Material sites are filtered by MAS_Ids alone.
        /// </summary>
        [Model.MethodAccess(Model.Tables.AOB_AccessObject.PriceRate_DailyRates, Model.Tables.ACL_AccessLevel.Read)]
        public List<Model.Cache.ResultContainer> GetMaterialSites(int OFF_Id, List<int> MAS_Ids)
        {
            DataSet dataSet = _databaseAccess.ExecuteDataSet("k2_cache_get_material_sites",
                "OFF_Id", OFF_Id,
                "MAS_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(MAS_Ids));

            return ParseResults(OFF_Id, dataSet);
        }

        /// <summary>
        /// File storage types use FTT_Ids with a k2_cache2_ procedure.
        /// </summary>
        [Model.MethodAccess(Model.Tables.AOB_AccessObject.PriceRate_DailyRates, Model.Tables.ACL_AccessLevel.Read)]
        public List<Model.Cache.ResultContainer> GetFileStorageTypes(int OFF_Id, List<int> FTT_Ids)
        {
            DataSet dataSet = _databaseAccess.ExecuteDataSet("k2_cache2_get_file_storage_types",
                "OFF_Id", OFF_Id,
                "FTT_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(FTT_Ids));

            return ParseResults(OFF_Id, dataSet);
        }
        /// <summary>
        /// Storages use FST_Ids with their own procedure, separate from the storage types call
        /// above.
        /// </summary>
        [Model.MethodAccess(Model.Tables.AOB_AccessObject.PriceRate_DailyRates, Model.Tables.ACL_AccessLevel.Read)]
        public List<Model.Cache.ResultContainer> GetFileStorages(int OFF_Id, List<int> FST_Ids)
        {
            DataSet dataSet = _databaseAccess.ExecuteDataSet("k2_cache2_get_file_storages",
                "OFF_Id", OFF_Id,
                "FST_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(FST_Ids));

            return ParseResults(OFF_Id, dataSet);
        }

        /// <summary>
        /// SYS_Ids selects systems through a k2_cache2_ procedure, and the result is parsed like
        /// the rest.
        /// </summary>
        [Model.MethodAccess(Model.Tables.AOB_AccessObject.PriceRate_DailyRates, Model.Tables.ACL_AccessLevel.Read)]
        public List<Model.Cache.ResultContainer> GetSystems(int OFF_Id, List<int> SYS_Ids)
        {
            DataSet dataSet = _databaseAccess.ExecuteDataSet("k2_cache2_get_systems",
                "OFF_Id", OFF_Id,
                "SYS_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(SYS_Ids));

            return ParseResults(OFF_Id, dataSet);
        }
        /// <summary>
        /// Notification receivers keep the k2_cache_ prefix, while the trigger getter below uses
        /// k2_cache2_.
        /// </summary>
        [Model.MethodAccess(Model.Tables.AOB_AccessObject.PriceRate_DailyRates, Model.Tables.ACL_AccessLevel.Read)]
        public List<Model.Cache.ResultContainer> GetNotificationReceivers(int OFF_Id, List<int> NOE_Ids)
        {
            DataSet dataSet = _databaseAccess.ExecuteDataSet("k2_cache_get_notification_receivers",
                "OFF_Id", OFF_Id,
                "NOE_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(NOE_Ids));

            return ParseResults(OFF_Id, dataSet);
        }

        /// <summary>
        /// NOG_Ids filters notification triggers, sent as the single table argument.
        /// </summary>
        [Model.MethodAccess(Model.Tables.AOB_AccessObject.PriceRate_DailyRates, Model.Tables.ACL_AccessLevel.Read)]
        public List<Model.Cache.ResultContainer> GetNotificationTriggers(int OFF_Id, List<int> NOG_Ids)
        {
            DataSet dataSet = _databaseAccess.ExecuteDataSet("k2_cache2_get_notification_triggers",
                "OFF_Id", OFF_Id,
                "NOG_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(NOG_Ids));

            return ParseResults(OFF_Id, dataSet);
        }
        /// <summary>
        /// API objects are fetched by AAO_Ids and parsed with OFF_Id.
        /// </summary>
        [Model.MethodAccess(Model.Tables.AOB_AccessObject.PriceRate_DailyRates, Model.Tables.ACL_AccessLevel.Read)]
        public List<Model.Cache.ResultContainer> GetApiObjects(int OFF_Id, List<int> AAO_Ids)
        {
            DataSet dataSet = _databaseAccess.ExecuteDataSet("k2_cache2_get_api_objects",
                "OFF_Id", OFF_Id,
                "AAO_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(AAO_Ids));

            return ParseResults(OFF_Id, dataSet);
        }

        /// <summary>
        /// FUE_Ids selects fuels through a k2_cache2_ procedure.
        /// </summary>
        [Model.MethodAccess(Model.Tables.AOB_AccessObject.PriceRate_DailyRates, Model.Tables.ACL_AccessLevel.Read)]
        public List<Model.Cache.ResultContainer> GetFuels(int OFF_Id, List<int> FUE_Ids)
        {
            DataSet dataSet = _databaseAccess.ExecuteDataSet("k2_cache2_get_fuels",
                "OFF_Id", OFF_Id,
                "FUE_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(FUE_Ids));

            return ParseResults(OFF_Id, dataSet);
        }
        /// <summary>
        /// Two-list getter. ROU_Ids is sent first and RDO_Ids second, so route delivery options can
        /// be narrowed by both lists in one call.
        /// </summary>
        [Model.MethodAccess(Model.Tables.AOB_AccessObject.PriceRate_DailyRates, Model.Tables.ACL_AccessLevel.Read)]
        public List<Model.Cache.ResultContainer> GetRouteDeliveryOptions(int OFF_Id, List<int> ROU_Ids, List<int> RDO_Ids)
        {
            DataSet dataSet = _databaseAccess.ExecuteDataSet("k2_cache2_get_route_delivery_options",
                "OFF_Id", OFF_Id,
                "ROU_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(ROU_Ids),
                "RDO_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(RDO_Ids));

            return ParseResults(OFF_Id, dataSet);
        }

        /// <summary>
        /// Single-list getter keyed by PSD_Ids for price service type delivery options.
        /// </summary>
        [Model.MethodAccess(Model.Tables.AOB_AccessObject.PriceRate_DailyRates, Model.Tables.ACL_AccessLevel.Read)]
        public List<Model.Cache.ResultContainer> GetPriceServiceTypeDeliveryOptions(int OFF_Id, List<int> PSD_Ids)
        {
            DataSet dataSet = _databaseAccess.ExecuteDataSet("k2_cache2_get_price_service_type_delivery_options",
                "OFF_Id", OFF_Id,
                "PSD_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(PSD_Ids));

            return ParseResults(OFF_Id, dataSet);
        }

        /// <summary>
        /// EDA_Ids filters external data API query types, using the same pattern as its neighbours.
        /// </summary>
        [Model.MethodAccess(Model.Tables.AOB_AccessObject.PriceRate_DailyRates, Model.Tables.ACL_AccessLevel.Read)]
        public List<Model.Cache.ResultContainer> GetExternalDataApiQueryTypes(int OFF_Id, List<int> EDA_Ids)
        {
            DataSet dataSet = _databaseAccess.ExecuteDataSet("k2_cache2_get_external_data_api_query_types",
                "OFF_Id", OFF_Id,
                "EDA_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(EDA_Ids));

            return ParseResults(OFF_Id, dataSet);
        }

        /// <summary>
        /// Skips ParseResults and returns the raw DataSet, so callers read its tables directly.
        /// DSS_Id is a single int passed through NullIfZeroOrEmpty instead of being sent as-is.
        /// </summary>
        [Model.MethodAccess(Model.Tables.AOB_AccessObject.PriceRate_DailyRates, Model.Tables.ACL_AccessLevel.Read)]
        public DataSet GetDesignShipmentSettings(int OFF_Id, int DSS_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_cache_get_design_shipment_settings",
                "OFF_Id", OFF_Id,
                "DSS_Id", _databaseAccess.NullIfZeroOrEmpty(DSS_Id));
        }

        /// <summary>
        /// Sends only DSP_Id, with no OFF_Id pair, and also returns the unparsed DataSet. The
        /// method name carries an Order prefix that the procedure name lacks.
        /// </summary>
        [Model.MethodAccess(Model.Tables.AOB_AccessObject.PriceRate_DailyRates, Model.Tables.ACL_AccessLevel.Read)]
        public DataSet GetOrderDesignShipmentProperties(int DSP_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_cache_get_design_shipment_properties",
                "DSP_Id", _databaseAccess.NullIfZeroOrEmpty(DSP_Id));
        }
        /// <summary>
        /// PRD_Ids selects price dimensions, which are then parsed with OFF_Id.
        /// </summary>
        [Model.MethodAccess(Model.Tables.AOB_AccessObject.PriceRate_DailyRates, Model.Tables.ACL_AccessLevel.Read)]
        public List<Model.Cache.ResultContainer> GetPriceDimensions(int OFF_Id, List<int> PRD_Ids)
        {
            DataSet dataSet = _databaseAccess.ExecuteDataSet("k2_cache_get_price_dimensions",
                "OFF_Id", OFF_Id,
                "PRD_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(PRD_Ids));

            return ParseResults(OFF_Id, dataSet);
        }

        /// <summary>
        /// The C# argument parentIds is sent under the "PST_Ids" name string. Callers' parent ids
        /// therefore reach the procedure as PST_Ids, with EMF_Ids as the second table.
        /// </summary>
        [Model.MethodAccess(Model.Tables.AOB_AccessObject.PriceRate_DailyRates, Model.Tables.ACL_AccessLevel.Read)]
        public List<Model.Cache.ResultContainer> GetEmissionFactors(int OFF_Id, List<int> parentIds, List<int> EMF_Ids)
        {
            // The first table pair's name comes from the literal "PST_Ids", not from the parameter
            // name. Renaming parentIds leaves the call unchanged.
            DataSet dataSet = _databaseAccess.ExecuteDataSet("k2_cache_get_emission_factors",
                "OFF_Id", OFF_Id,
                "PST_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(parentIds),
                "EMF_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(EMF_Ids));

            return ParseResults(OFF_Id, dataSet);
        }
    }
}
