/*
 * Reads and writes route records for the editor by calling named stored procedures through
 * IDatabaseAccess and turning the returned DataSets into Model.Route objects. GetSingle reads a
 * multi-table result: the header row, auto dispatch rules sorted into four lists, route-group
 * links, status rules and delivery options, followed by accounting rules. Save works in the
 * opposite direction. It stores the header first to get ROU_Id, stamps that id on every child row,
 * saves or deletes each child by its SaveAction, and then passes the accounting rules to the
 * AccountingScheme this instance creates in its constructor. The export methods either return the
 * raw DataSet or rebuild routes by joining a child table to a dictionary keyed on ROU_Id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Economy;
using Cyritia.Main.Server.Interfaces.Economy;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Orders
{
    /// <summary>
    /// Holds no per-route state; the only fields are the two collaborators set in the constructor,
    /// so each call depends only on its arguments and the database.
    /// </summary>
    public class Route : IEditorDataAccess, IRoute, IDatabaseAccesssProperty
    {
        /// <summary>
        /// Used only by Save, to persist the accounting rule group after the route and its child
        /// rows have their final ROU_Id.
        /// </summary>
        protected readonly IAccountingScheme _accountingScheme;
        /// <summary>
        /// Every stored procedure call in this class goes through this instance, and the owned
        /// AccountingScheme uses it too.
        /// </summary>
        private readonly IDatabaseAccess _databaseAccess;

        /// <summary>
        /// Exposes the same IDatabaseAccess the class uses, to satisfy IDatabaseAccesssProperty.
        /// </summary>
        public IDatabaseAccess DatabaseAccess
        {
            get { return _databaseAccess; }
        }

        /// <summary>
        /// Builds its own AccountingScheme from the logger and database access it receives, so
        /// accounting rules are written through the same IDatabaseAccess as the route rows.
        /// </summary>
        public Route(ICyritiaLogger cyritiaLogger, IDatabaseAccess databaseAccess)
        {
            _accountingScheme = new Economy.AccountingScheme(cyritiaLogger, databaseAccess);
            _databaseAccess = databaseAccess;
        }

        [MethodAccess(Tables.AOB_AccessObject.INF_PriceInformation, Tables.ACL_AccessLevel.View)]
        public Model.Route GetNew(int OFF_Id)
        {
            // Only OFF_Id is set here; nothing is read from or written to the database.
            Model.Route mod = new Model.Route
                {
                    OFF_Id = OFF_Id
                };
            return mod;
        }

        [MethodAccess(Tables.AOB_AccessObject.INF_PriceInformation, Tables.ACL_AccessLevel.View)]
        public List<Model.Route> SetDefault(
                int OFF_Id,
                int ROU_Id
            )
        {
            return new List<Model.Route>();
        }

        [MethodAccess(Tables.AOB_AccessObject.INF_PriceInformation, Tables.ACL_AccessLevel.Edit)]
        public bool SetActive(
                int OFF_Id,
                int ROU_Id,
                bool ROU_Active
            )
        {
            // Passes the OFF_Id, ROU_Id and the new flag to k2_rou_set_active, and returns
            // ExecuteNonQuery's bool result unchanged.
            return _databaseAccess.ExecuteNonQuery(
                "k2_rou_set_active", "OFF_Id", OFF_Id, "ROU_Id", ROU_Id, "ROU_Active", ROU_Active);
        }

        [MethodAccess(Tables.AOB_AccessObject.INF_PriceInformation, Tables.ACL_AccessLevel.Edit)]
        public bool CheckDelete(
                int OFF_Id,
                int ROU_Id
            )
        {
            // The scalar from k2_rou_check_delete goes through Util.CheckForNullInteger and is
            // compared with 0. Deletion counts as allowed only when the value is exactly 0: a
            // result of 3 returns false and 0 returns true.
            return Util.CheckForNullInteger(
                           _databaseAccess.ExecuteScalar(
                               "k2_rou_check_delete", "OFF_Id", OFF_Id, "ROU_Id", ROU_Id)) == 0;
        }

        [MethodAccess(Tables.AOB_AccessObject.INF_PriceInformation, Tables.ACL_AccessLevel.Edit)]
        public bool Delete(
                int OFF_Id,
                int ROU_Id
            )
        {
            // Does not call CheckDelete. A caller that wants the check must call CheckDelete first
            // and then this method.
            return _databaseAccess.ExecuteNonQuery(
                "k2_rou_delete", "OFF_Id", OFF_Id, "ROU_Id", ROU_Id);
        }

        [MethodAccess(Tables.AOB_AccessObject.INF_PriceInformation, Tables.ACL_AccessLevel.Insert)]
        public bool ChangeOrder(
                int OFF_Id,
                int ROU_Id,
                bool Up
            )
        {
            return false;
        }

        [MethodAccess(Tables.AOB_AccessObject.INF_PriceInformation, Tables.ACL_AccessLevel.Insert)]
        public bool ChangeOrderAlpha(
                int OFF_Id,
                bool falling
            )
        {
            return false;
        }

        [MethodAccess(Tables.AOB_AccessObject.INF_PriceInformation, Tables.ACL_AccessLevel.View)]
        public List<Model.Route> Search(
                int OFF_Id,
                string searchText,
                DateTime? fromDate,
                DateTime? toDate,
                string searchMode,
                bool activeOnly,
                int ROG_Id,
                int REG_Id
            )
        {
            // activeOnly is inverted into ShowInactive, so activeOnly = true sends ShowInactive =
            // false. The nullable dates and the search text are passed through unchanged, and the
            // procedure decides how nulls filter.
            DataSet ds = _databaseAccess.ExecuteDataSet(
                "k2_rou_get_all",
                "OFF_Id", OFF_Id,
                "KeyWord", searchText,
                "FromDate", fromDate,
                "ToDate", toDate,
                "SearchMode", searchMode,
                "ShowInactive", !activeOnly,
                "ROG_Id", ROG_Id,
                "REG_Id", REG_Id);

            // Only the first table of the result is mapped; FillModelList keeps the procedure's
            // row order.
            return FillModelList(ds);
        }

        /// <summary>
        /// Static because it uses only the DataSet. Each row of Tables[0] becomes one route via
        /// LoadAsSearchResult. The two OSC date columns are then added, and they must be present in
        /// the row, or the DataRow indexer throws.
        /// </summary>
        static List<Model.Route> FillModelList(DataSet ds)
        {
            List<Model.Route> list = new List<Model.Route>();
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                Model.Route mod = new Model.Route();

                mod.LoadAsSearchResult(dr);

                // The valid-from date uses the non-nullable converter and the valid-until date
                // uses the nullable one, so only the until date can stay empty.
                mod.ROU_OSC_ValidFromDate = Util.CheckForNullLocalDate(dr["OSC_ValidFromDate"]);
                mod.ROU_OSC_ValidUntilDate = Util.CheckForNullableLocalDate(dr["OSC_ValidUntilDate"]);

                list.Add(mod);
            }

            return list;
        }

        [MethodAccess(Tables.AOB_AccessObject.INF_PriceInformation, Tables.ACL_AccessLevel.View)]
        public Model.Route GetSingle(
                int OFF_Id,
                int ROU_Id
            )
        {
            // The result is read by position. Table 0 is the header, 1 holds auto dispatch rules,
            // 2 route-group links, 3 status rules and 4 delivery options, and the whole set is
            // also handed to the accounting loader.
            DataSet ds = _databaseAccess.ExecuteDataSet(
                "k2_rou_get_single",
                "OFF_Id", OFF_Id,
                "ROU_Id", ROU_Id);

            Model.Route mod = new Model.Route();

            // ROU_Id 0 marks a new route: the header table is not read and only OFF_Id is set, but
            // the child tables are still iterated. For any other id, Rows[0] must exist, or the
            // index access throws.
            if (ROU_Id == 0)
            {
                mod.OFF_Id = OFF_Id;
            }
            else
            {
                mod.Load(ds.Tables[0].Rows[0]);
            }

            // Each rule is sorted by AUD_AUT_Id and whether AUD_HUB_Id is 0. For example, type
            // From with hub 0 goes to FromZip, and type To with hub 7 goes to ToTerminal. A row
            // whose type is neither From nor To matches no branch and is dropped.
            foreach (DataRow dr in ds.Tables[1].Rows)
            {
                AutoDispatchRule rule = new AutoDispatchRule();
                rule.Load(dr);

                if (rule.AUD_AUT_Id == (int)Tables.AUT_AutoDispatchRuleType.From && rule.AUD_HUB_Id == 0)
                {
                    mod.FromZipAutoDispatchRules.Add(rule);
                }
                else if (rule.AUD_AUT_Id == (int)Tables.AUT_AutoDispatchRuleType.To && rule.AUD_HUB_Id == 0)
                {
                    mod.ToZipAutoDispatchRules.Add(rule);
                }
                else if (rule.AUD_AUT_Id == (int)Tables.AUT_AutoDispatchRuleType.From && rule.AUD_HUB_Id != 0)
                {
                    mod.FromTerminalAutoDispatchRules.Add(rule);
                }
                else if (rule.AUD_AUT_Id == (int)Tables.AUT_AutoDispatchRuleType.To && rule.AUD_HUB_Id != 0)
                {
                    mod.ToTerminalAutoDispatchRules.Add(rule);
                }
            }

            // Route-group links are loaded as they come, with no filtering.
            foreach (DataRow dr in ds.Tables[2].Rows)
            {
                RouteRouteGroup rule = new RouteRouteGroup();
                rule.Load(dr);

                mod.RouteRouteGroups.Add(rule);
            }

            // Status rules from table 3 are loaded as they come, with no filtering.
            foreach (DataRow dr in ds.Tables[3].Rows)
            {
                RouteStatusRule rule = new RouteStatusRule();
                rule.Load(dr);

                mod.RouteStatusRules.Add(rule);
            }

            // Delivery options from table 4 are loaded as they come, with no filtering.
            foreach (DataRow dr in ds.Tables[4].Rows)
            {
                RouteDeliveryOption rule = new RouteDeliveryOption();
                rule.Load(dr);

                mod.RouteDeliveryOptions.Add(rule);
            }

            // The static loader receives the whole DataSet and decides which tables it reads. It
            // gets OFF_Id and the Route price accounting type, not ROU_Id.
            mod.AccountingRules = Economy.AccountingScheme
                .LoadFirstAccountingRules(OFF_Id, ds, (int)Tables.PAE_PriceAccountingType.Route);

            return mod;
        }

        [MethodAccess(Tables.AOB_AccessObject.INF_PriceInformation, Tables.ACL_AccessLevel.Insert)]
        [ReferenceIdValue]
        public void Save(Model.Route mod)
        {
            // The header must be saved first. The procedure's scalar is unboxed straight to int
            // and written back to mod.ROU_Id, so it must return the row id, and a null result
            // throws. For a new route sent with ROU_Id 0 and returned as 42, every child below
            // gets 42.
            mod.ROU_Id = (int)_databaseAccess.ExecuteScalar(
                "k2_rou_save", 
                "OFF_Id", mod.OFF_Id, 
                "ROU_Id", mod.ROU_Id, 
                "ROU_ROT_Id", mod.ROU_ROT_Id,
    
                "ROU_OSC_Id", mod.ROU_OSC_Id,

                "ROU_REG_Id", mod.ROU_REG_Id,

                "ROU_WSE_OFF_Id", mod.ROU_WSE_OFF_Id,
                "ROU_WSE_Id", mod.ROU_WSE_Id,
                "ROU_PST_Id", mod.ROU_PST_Id,

                "ROU_STS_Id_Pickup", mod.ROU_STS_Id_Pickup,
                "ROU_OFF_Id_Pickup", mod.ROU_OFF_Id_Pickup,
                "ROU_EMP_Id_Pickup", mod.ROU_EMP_Id_Pickup,
                "ROU_VHC_Id_Pickup", mod.ROU_VHC_Id_Pickup,
                "ROU_SCO_Id_Pickup", mod.ROU_SCO_Id_Pickup,
                "ROU_STS_Id_LineHaul", mod.ROU_STS_Id_LineHaul,
                "ROU_OFF_Id_LineHaul", mod.ROU_OFF_Id_LineHaul,
                "ROU_EMP_Id_LineHaul", mod.ROU_EMP_Id_LineHaul,
                "ROU_VHC_Id_LineHaul", mod.ROU_VHC_Id_LineHaul,
                "ROU_SCO_Id_LineHaul", mod.ROU_SCO_Id_LineHaul,
                "ROU_STS_Id_Delivery", mod.ROU_STS_Id_Delivery,
                "ROU_OFF_Id_Delivery", mod.ROU_OFF_Id_Delivery,
                "ROU_EMP_Id_Delivery", mod.ROU_EMP_Id_Delivery,
                "ROU_VHC_Id_Delivery", mod.ROU_VHC_Id_Delivery,
                "ROU_SCO_Id_Delivery", mod.ROU_SCO_Id_Delivery,
                "ROU_MaxCapacity", mod.ROU_MaxCapacity,
                "ROU_ScheduledTemplate", mod.ROU_ScheduledTemplate,
                "ROU_BlockScanIfNotAlreadyAssigned", mod.ROU_BlockScanIfNotAlreadyAssigned,
                "ROU_SpecificDeliveryOptionsOnly", mod.ROU_SpecificDeliveryOptionsOnly,
                "ROU_MovePlusDaysToNextValidDay", mod.ROU_MovePlusDaysToNextValidDay,
                "ROU_SharingPoints", mod.ROU_SharingPoints,
                "ROU_VolumeWeightFactor", mod.ROU_VolumeWeightFactor,
                "ROU_AreaWeightFactor", mod.ROU_AreaWeightFactor,
                "ROU_LoadMeterWeightFactor", mod.ROU_LoadMeterWeightFactor,
                "ROU_ExtraDimension1WeightFactor", mod.ROU_ExtraDimension1WeightFactor,
                "ROU_ExtraDimension2WeightFactor", mod.ROU_ExtraDimension2WeightFactor,
                "ROU_ExtraDimension3WeightFactor", mod.ROU_ExtraDimension3WeightFactor,
                "ROU_ExtraDimension4WeightFactor", mod.ROU_ExtraDimension4WeightFactor,
                "ROU_ExtraDimension5WeightFactor", mod.ROU_ExtraDimension5WeightFactor,
                "ROU_Date", mod.ROU_Date,
                "ROU_Name", mod.ROU_Name,
                "ROU_SortingCode", mod.ROU_SortingCode,
                "ROU_Descr", mod.ROU_Descr);
    
            // The four lists are merged and saved through one procedure. On the next GetSingle,
            // each rule lands in a list chosen by its AUD_AUT_Id and AUD_HUB_Id, not by the list
            // it was saved from.
            var autoDispatchRules = new List<AutoDispatchRule>();
            autoDispatchRules.AddRange(mod.FromZipAutoDispatchRules);
            autoDispatchRules.AddRange(mod.FromTerminalAutoDispatchRules);
            autoDispatchRules.AddRange(mod.ToZipAutoDispatchRules);
            autoDispatchRules.AddRange(mod.ToTerminalAutoDispatchRules);

            foreach (AutoDispatchRule rule in autoDispatchRules)
            {
                // Stamped on every rule before the switch, so rules with any SaveAction carry the
                // current ROU_Id.
                rule.AUD_ROU_Id = mod.ROU_Id;

                // Only Save and Delete do database work; a rule with any other SaveAction is left
                // as it is apart from the ROU_Id stamp.
                switch (rule.SaveAction)
                {
                    case ModelBase.SaveActions.Save:
                        // The address filters, like pattern, start/stop, city, street and street
                        // numbers, go through NullIfZeroOrEmpty. Times, day counts and the seven
                        // weekday flags are passed as they are. The returned scalar becomes
                        // AUD_Id.
                        rule.AUD_Id = (int)_databaseAccess.ExecuteScalar(
                                "k2_rou_save_auto_dispatch_rule", 
                                "OFF_Id", rule.OFF_Id, 
                                "AUD_Id", rule.AUD_Id, 
                                "AUD_ROU_Id", rule.AUD_ROU_Id,
                                "AUD_AUT_Id", rule.AUD_AUT_Id, 
                                "AUD_HUB_Id", rule.AUD_HUB_Id, 
                                "AUD_COU_Id", rule.AUD_COU_Id,
                                "AUD_Like", _databaseAccess.NullIfZeroOrEmpty(rule.AUD_Like), 
                                "AUD_Start", _databaseAccess.NullIfZeroOrEmpty(rule.AUD_Start), 
                                "AUD_Stop", _databaseAccess.NullIfZeroOrEmpty(rule.AUD_Stop),
                                "AUD_City", _databaseAccess.NullIfZeroOrEmpty(rule.AUD_City), 
                                "AUD_Street", _databaseAccess.NullIfZeroOrEmpty(rule.AUD_Street), 
                                "AUD_EarliestTime", rule.AUD_EarliestTime, 
                                "AUD_LatestTime", rule.AUD_LatestTime, 
                                "AUD_DeadlineTime", rule.AUD_DeadlineTime, 
                                "AUD_DayDifference", rule.AUD_DayDifference, 
                                "AUD_PlusDays", rule.AUD_PlusDays, 
                                "AUD_StreetNoStart", _databaseAccess.NullIfZeroOrEmpty(rule.AUD_StreetNoStart), 
                                "AUD_StreetNoStop", _databaseAccess.NullIfZeroOrEmpty(rule.AUD_StreetNoStop),

                                "AUD_Monday", rule.AUD_Monday,
                                "AUD_Tuesday", rule.AUD_Tuesday,
                                "AUD_Wednesday", rule.AUD_Wednesday,
                                "AUD_Thursday", rule.AUD_Thursday,
                                "AUD_Friday", rule.AUD_Friday,
                                "AUD_Saturday", rule.AUD_Saturday,
                                "AUD_Sunday", rule.AUD_Sunday
                            );
                        break;
                    case ModelBase.SaveActions.Delete:
                        // Unlike route groups and delivery options below, this delete is sent even
                        // when AUD_Id is 0.
                        _databaseAccess.ExecuteNonQuery(
                                "k2_rou_delete_auto_dispatch_rule", 
                                "OFF_Id", rule.OFF_Id, 
                                "AUD_Id", rule.AUD_Id
                            );

                        // Clearing the id means the model no longer refers to the removed row.
                        rule.AUD_Id = 0;
                        break;
                }
            }

            foreach (RouteRouteGroup rule in mod.RouteRouteGroups)
            {
                // The same id is also sent directly as RRG_ROU_Id in the save call.
                rule.RRG_ROU_Id = mod.ROU_Id;
                switch (rule.SaveAction)
                {
                    case ModelBase.SaveActions.Save:
                        rule.RRG_Id = (int)_databaseAccess.ExecuteScalar(
                            "k2_rrg_save_route_route_groups", 
                            "OFF_Id", rule.OFF_Id,
                            "RRG_Id", rule.RRG_Id, 
                            "RRG_ROU_Id", mod.ROU_Id,
                            "RRG_ROG_Id", rule.RRG_ROG_Id
                            );
                        break;
                    case ModelBase.SaveActions.Delete:
                        // An RRG_Id of 0 skips the database call, but the id is still reset below.
                        if (rule.RRG_Id != 0)
                        {
                            _databaseAccess.ExecuteNonQuery(
                                "k2_rrg_delete_route_route_groups", 
                                "OFF_Id", rule.OFF_Id,
                                "RRG_Id", rule.RRG_Id
                                );
                        }
                        rule.RRG_Id = 0;
                        break;
                }
            }

            foreach (RouteStatusRule rule in mod.RouteStatusRules)
            {
                rule.RSR_ROU_Id = mod.ROU_Id;

                switch (rule.SaveAction)
                {
                    case ModelBase.SaveActions.Save:
                        // The hub and the three status ids are passed through NullIfZeroOrEmpty,
                        // and the returned scalar becomes RSR_Id.
                        rule.RSR_Id = (int)_databaseAccess.ExecuteScalar(
                                "k2_rou_save_route_status_rule", 
                                "OFF_Id", rule.OFF_Id, 
                                "RSR_Id", rule.RSR_Id, 
                                "RSR_ROU_Id", rule.RSR_ROU_Id,
                                "RSR_HUB_Id_First", _databaseAccess.NullIfZeroOrEmpty(rule.RSR_HUB_Id_First),
                                "RSR_STS_Id_Pickup", _databaseAccess.NullIfZeroOrEmpty(rule.RSR_STS_Id_Pickup),
                                "RSR_STS_Id_LineHaul", _databaseAccess.NullIfZeroOrEmpty(rule.RSR_STS_Id_LineHaul),
                                "RSR_STS_Id_Delivery", _databaseAccess.NullIfZeroOrEmpty(rule.RSR_STS_Id_Delivery)
                            );
                        break;
                    case ModelBase.SaveActions.Delete:
                        // Sent without an id check, as with auto dispatch rules; RSR_Id is zeroed
                        // afterwards.
                        _databaseAccess.ExecuteNonQuery(
                                "k2_rou_delete_route_status_rule", 
                                "OFF_Id", rule.OFF_Id, 
                                "RSR_Id", rule.RSR_Id
                            );

                        rule.RSR_Id = 0;
                        break;
                }
            }

            foreach (RouteDeliveryOption deliveryOption in mod.RouteDeliveryOptions)
            {
                deliveryOption.RDO_ROU_Id = mod.ROU_Id;

                switch (deliveryOption.SaveAction)
                {
                    case ModelBase.SaveActions.Save:
                        // The scalar returned by the save procedure becomes RDO_Id and is unboxed
                        // straight to int.
                        deliveryOption.RDO_Id = (int)_databaseAccess.ExecuteScalar(
                            "k2_rou_save_route_delivery_option",
                            "OFF_Id", deliveryOption.OFF_Id,
                            "RDO_Id", deliveryOption.RDO_Id,
                            "RDO_ROU_Id", deliveryOption.RDO_ROU_Id,
                            "RDO_DEO_Id", deliveryOption.RDO_DEO_Id
                        );
                        break;
                    case ModelBase.SaveActions.Delete:
                        // An RDO_Id of 0 skips the delete call, and RDO_Id is still set to 0.
                        if (deliveryOption.RDO_Id != 0)
                        {
                            _databaseAccess.ExecuteNonQuery(
                                "k2_rou_delete_route_delivery_option",
                                "OFF_Id", deliveryOption.OFF_Id,
                                "RDO_Id", deliveryOption.RDO_Id
                            );
                        }
                        deliveryOption.RDO_Id = 0;
                        break;
                }
            }

            // Runs after the header save so ROU_Id is final. A rule with OFF_Id 0 takes the
            // route's OFF_Id, while a rule with a non-zero OFF_Id keeps its own. Every non-null
            // rule gets the route's ROU_Id.
            foreach (Model.AccountingRule rule in mod.AccountingRules.AllNotNull)
            {
                if (rule.OFF_Id == 0)
                {
                    rule.OFF_Id = mod.OFF_Id;
                }
                rule.ACR_ROU_Id = mod.ROU_Id;
            }

            // The whole group is written by the AccountingScheme created in the constructor, under
            // the Route price accounting type.
            _accountingScheme.SaveAccountingRuleGroup(
                mod.OFF_Id, Tables.PAE_PriceAccountingType.Route, mod.AccountingRules);
        }

        /// <summary>
        /// The five DataSet exports share this set of MethodAccess attributes and return the
        /// procedure's result unchanged, so callers read the columns directly.
        /// </summary>
        [MethodAccess(Tables.AOB_AccessObject.GeneralExcelExport, Tables.ACL_AccessLevel.View)]
        [MethodAccess(Tables.AOB_AccessObject.ConfiguratorWindow, Tables.ACL_AccessLevel.View)]
        [MethodAccess(Tables.AOB_AccessObject.BuildAndPackageHandler, Tables.ACL_AccessLevel.View)]
        [MethodAccess(Tables.AOB_AccessObject.ConnectionToAccountingSchemes, Tables.ACL_AccessLevel.View)]
        [MethodAccess(Tables.AOB_AccessObject.CreateCyritiaModel, Tables.ACL_AccessLevel.View)]
        public DataSet GetAllForExcelExportGeneral(int OFF_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_rou_get_all_for_excel_export_general", "OFF_Id", OFF_Id);
        }

        [MethodAccess(Tables.AOB_AccessObject.GeneralExcelExport, Tables.ACL_AccessLevel.View)]
        [MethodAccess(Tables.AOB_AccessObject.ConfiguratorWindow, Tables.ACL_AccessLevel.View)]
        [MethodAccess(Tables.AOB_AccessObject.BuildAndPackageHandler, Tables.ACL_AccessLevel.View)]
        [MethodAccess(Tables.AOB_AccessObject.ConnectionToAccountingSchemes, Tables.ACL_AccessLevel.View)]
        [MethodAccess(Tables.AOB_AccessObject.CreateCyritiaModel, Tables.ACL_AccessLevel.View)]
        public DataSet GetAllForExcelExportLineHaul(int OFF_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_rou_get_all_for_excel_export_line_haul", "OFF_Id", OFF_Id);
        }

        [MethodAccess(Tables.AOB_AccessObject.GeneralExcelExport, Tables.ACL_AccessLevel.View)]
        [MethodAccess(Tables.AOB_AccessObject.ConfiguratorWindow, Tables.ACL_AccessLevel.View)]
        [MethodAccess(Tables.AOB_AccessObject.BuildAndPackageHandler, Tables.ACL_AccessLevel.View)]
        [MethodAccess(Tables.AOB_AccessObject.ConnectionToAccountingSchemes, Tables.ACL_AccessLevel.View)]
        [MethodAccess(Tables.AOB_AccessObject.CreateCyritiaModel, Tables.ACL_AccessLevel.View)]
        public DataSet GetAllForExcelExportDelivery(int OFF_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_rou_get_all_for_excel_export_delivery", "OFF_Id", OFF_Id);
        }

        [MethodAccess(Tables.AOB_AccessObject.GeneralExcelExport, Tables.ACL_AccessLevel.View)]
        [MethodAccess(Tables.AOB_AccessObject.ConfiguratorWindow, Tables.ACL_AccessLevel.View)]
        [MethodAccess(Tables.AOB_AccessObject.BuildAndPackageHandler, Tables.ACL_AccessLevel.View)]
        [MethodAccess(Tables.AOB_AccessObject.ConnectionToAccountingSchemes, Tables.ACL_AccessLevel.View)]
        [MethodAccess(Tables.AOB_AccessObject.CreateCyritiaModel, Tables.ACL_AccessLevel.View)]
        public DataSet GetAllForExcelExportPickup(int OFF_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_rou_get_all_for_excel_export_pickup", "OFF_Id", OFF_Id);
        }

        [MethodAccess(Tables.AOB_AccessObject.GeneralExcelExport, Tables.ACL_AccessLevel.View)]
        [MethodAccess(Tables.AOB_AccessObject.ConfiguratorWindow, Tables.ACL_AccessLevel.View)]
        [MethodAccess(Tables.AOB_AccessObject.BuildAndPackageHandler, Tables.ACL_AccessLevel.View)]
        [MethodAccess(Tables.AOB_AccessObject.ConnectionToAccountingSchemes, Tables.ACL_AccessLevel.View)]
        [MethodAccess(Tables.AOB_AccessObject.CreateCyritiaModel, Tables.ACL_AccessLevel.View)]
        public DataSet GetAllForExcelExportSchedules(int OFF_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_rou_get_all_for_excel_export_schedules", "OFF_Id", OFF_Id);
        }

        /// <summary>
        /// Expects two tables: routes in table 0 and their delivery options in table 1. They are
        /// joined in memory by ROU_Id.
        /// </summary>
        [MethodAccess(Tables.AOB_AccessObject.GeneralExcelExport, Tables.ACL_AccessLevel.View)]
        [MethodAccess(Tables.AOB_AccessObject.ConfiguratorWindow, Tables.ACL_AccessLevel.View)]
        [MethodAccess(Tables.AOB_AccessObject.BuildAndPackageHandler, Tables.ACL_AccessLevel.View)]
        [MethodAccess(Tables.AOB_AccessObject.ConnectionToAccountingSchemes, Tables.ACL_AccessLevel.View)]
        [MethodAccess(Tables.AOB_AccessObject.CreateCyritiaModel, Tables.ACL_AccessLevel.View)]
        public List<Model.Route> GetAllForExcelExportDeliveryOptions(int OFF_Id)
        {
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_rou_get_all_for_excel_export_delivery_options", "OFF_Id", OFF_Id);

            Dictionary<int, Model.Route> routes = new Dictionary<int, Model.Route>();

            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                Model.Route route = new Model.Route();

                route.LoadAsSearchResult(dr);

                // A direct cast, so a DBNull in this column throws InvalidCastException instead of
                // defaulting.
                route.ROU_SpecificDeliveryOptionsOnly = (bool)dr["ROU_SpecificDeliveryOptionsOnly"];

                // The indexer overwrites, so if two rows share a ROU_Id, the later row replaces
                // the earlier one.
                routes[route.ROU_Id] = route;
            }

            foreach (DataRow dr in ds.Tables[1].Rows)
            {
                var deliveryOption = new RouteDeliveryOption();

                deliveryOption.Load(dr);

                Model.Route route;
                // Options whose RDO_ROU_Id has no matching route row are silently skipped.
                if (routes.TryGetValue(deliveryOption.RDO_ROU_Id, out route))
                {
                    route.RouteDeliveryOptions.Add(deliveryOption);
                }
            }

            // The order of Dictionary.Values is not defined by Dictionary's contract, so callers
            // should not rely on the procedure's row order.
            return routes.Values.ToList();
        }

        /// <summary>
        /// Same two-table join as the delivery-option export, attaching route-group links instead.
        /// SpecificDeliveryOptionsOnly is not read here.
        /// </summary>
        [MethodAccess(Tables.AOB_AccessObject.GeneralExcelExport, Tables.ACL_AccessLevel.View)]
        [MethodAccess(Tables.AOB_AccessObject.ConfiguratorWindow, Tables.ACL_AccessLevel.View)]
        [MethodAccess(Tables.AOB_AccessObject.BuildAndPackageHandler, Tables.ACL_AccessLevel.View)]
        [MethodAccess(Tables.AOB_AccessObject.ConnectionToAccountingSchemes, Tables.ACL_AccessLevel.View)]
        [MethodAccess(Tables.AOB_AccessObject.CreateCyritiaModel, Tables.ACL_AccessLevel.View)]
        public List<Model.Route> GetAllForExcelExportRouteGroups(int OFF_Id)
        {
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_rou_get_all_for_excel_export_route_groups", "OFF_Id", OFF_Id);

            Dictionary<int, Model.Route> routes = new Dictionary<int, Model.Route>();

            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                Model.Route route = new Model.Route();

                route.LoadAsSearchResult(dr);

                routes[route.ROU_Id] = route;
            }

            foreach (DataRow dr in ds.Tables[1].Rows)
            {
                var routeGroupRelations = new RouteRouteGroup();

                routeGroupRelations.Load(dr);

                Model.Route route;
                // Links whose RRG_ROU_Id has no matching route in table 0 are skipped, and
                // duplicate route ids keep only the last row read.
                if (routes.TryGetValue(routeGroupRelations.RRG_ROU_Id, out route))
                {
                    route.RouteRouteGroups.Add(routeGroupRelations);
                }
            }

            return routes.Values.ToList();
        }
    }
}
