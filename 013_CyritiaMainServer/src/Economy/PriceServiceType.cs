/*
 * Reads and writes price service types and their service times for one office id through stored
 * procedures on the injected database access object. Each editor method forwards its arguments to
 * a stored procedure. GetSingle fetches a ten-table result set, and LoadDataSet builds the types
 * from the first table and attaches child rows to them through a dictionary keyed by PST_Id. Save
 * writes the parent row first and stores the returned id back on the model. It then stamps that id
 * on every child collection and saves or deletes each child according to its SaveAction.
 * Accounting rules go through an AccountingScheme that shares the same database access object.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Economy;
using Cyritia.Main.Utility;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using static Cyritia.Main.Model.ModelBase;

namespace Cyritia.Main.Server.Economy
{
    /// <summary>
    /// One instance holds a single IDatabaseAccess, used both by its own calls and by the
    /// accounting scheme it creates.
    /// </summary>
    public class PriceServiceType : IEditorDataAccess, IPriceServiceType, IDatabaseAccesssProperty
    {
        /// <summary>
        /// Built in the constructor and used only in Save, to persist the accounting rule group of
        /// a type.
        /// </summary>
        protected readonly IAccountingScheme _accountingScheme;
        private readonly IDatabaseAccess _databaseAccess;
        /// <summary>
        /// Returns the same instance that was passed to the constructor.
        /// </summary>
        public IDatabaseAccess DatabaseAccess { get => _databaseAccess; }

        #region Constructors
        public PriceServiceType(ICyritiaLogger cyritiaLogger, IDatabaseAccess databaseAccess)
        {
            // The scheme gets the same logger and database access as this service, so the rule
            // saves in Save run through the same access object as the parent row.
            _accountingScheme = new Economy.AccountingScheme(cyritiaLogger, databaseAccess);
            _databaseAccess = databaseAccess;
        }
        #endregion Constructors

        #region AccessObject
        // PST
        [MethodAccess(AOB_AccessObject.PEnum, ACL_AccessLevel.View)]
        public Model.PriceServiceType GetNew(int OFF_Id)
        {
            // Nothing is read from the database; only the office id is set on the returned model.
            return new Model.PriceServiceType { OFF_Id = OFF_Id };
        }

        // k2_pst_set_default
        [MethodAccess(AOB_AccessObject.PEnum, ACL_AccessLevel.Change)]
        public List<Model.PriceServiceType> SetDefault(int OFF_Id, int PST_Id)
        {
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_pst_set_default", "OFF_Id", OFF_Id, "PST_Id", PST_Id);
            return new List<Model.PriceServiceType>();
        }

        // k2_pst_set_active
        [MethodAccess(AOB_AccessObject.PEnum, ACL_AccessLevel.Change)]
        public bool SetActive(int OFF_Id, int PST_Id, bool PST_Active)
        {
            // The result is whatever ExecuteNonQuery reports for the procedure call.
            return _databaseAccess.ExecuteNonQuery("k2_pst_set_active", "OFF_Id", OFF_Id, "PST_Id", PST_Id, "PST_Active", PST_Active);
        }

        // k2_pst_change_order
        [MethodAccess(AOB_AccessObject.PEnum, ACL_AccessLevel.Change)]
        public bool ChangeOrder(int OFF_Id, int PST_Id, bool Up)
        {
            // Up picks the direction of the move; the procedure itself reorders the neighbouring
            // rows.
            return _databaseAccess.ExecuteNonQuery("k2_pst_change_order", "OFF_Id", OFF_Id, "PST_Id", PST_Id, "Up", Up);
        }

        [MethodAccess(AOB_AccessObject.PEnum, ACL_AccessLevel.Change)]
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return false;
        }

        // k2_pst_check_delete
        [MethodAccess(AOB_AccessObject.PEnum, ACL_AccessLevel.Delete)]
        public bool CheckDelete(int OFF_Id, int PST_Id)
        {
            // The procedure's UseCount output parameter is turned into a bool by
            // Util.CheckForNullBool and then negated. The method therefore returns true exactly
            // when that bool is false.
            return (!Util.CheckForNullBool(_databaseAccess.ExecuteNonQueryParameterResult("k2_pst_check_delete", "UseCount",
                "OFF_Id", OFF_Id,
                "PST_Id", PST_Id)));
        }

        // k2_pst_delete
        [MethodAccess(AOB_AccessObject.PEnum, ACL_AccessLevel.Delete)]
        public bool Delete(int OFF_Id, int PST_Id)
        {
            // The row is removed by the procedure without a prior CheckDelete, so callers run that
            // check themselves if they need it.
            return _databaseAccess.ExecuteNonQuery("k2_pst_delete", "OFF_Id", OFF_Id, "PST_Id", PST_Id);
        }

        // k2_pst_get_all
        [MethodAccess(AOB_AccessObject.PEnum, ACL_AccessLevel.View)]
        public List<Model.PriceServiceType> Search(int OFF_Id, bool activeOnly)
        {
            // The activeOnly filter is applied by the procedure, not in this code.
            DataSet dsPriceServiceTypes = _databaseAccess.ExecuteDataSet("k2_pst_get_all", "OFF_Id", OFF_Id,
                "activeOnly", activeOnly);

            // Search results are filled with LoadAsSearchResult and carry no child collections,
            // unlike GetSingle.
            return FillModelList(dsPriceServiceTypes);
        }

        /// <summary>
        /// Only the first table is read, one model per row in row order; an empty table gives an
        /// empty list.
        /// </summary>
        private static List<Model.PriceServiceType> FillModelList(DataSet ds)
        {
            List<Model.PriceServiceType> mods = new List<Model.PriceServiceType>();
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                Model.PriceServiceType mod = new Model.PriceServiceType();
                mod.LoadAsSearchResult(row);
                mods.Add(mod);
            }
            return mods;
        }

        // k2_pst_get_single
        [MethodAccess(AOB_AccessObject.PEnum, ACL_AccessLevel.View)]
        public Model.PriceServiceType GetSingle(int OFF_Id, int PST_Id)
        {
            // The procedure returns tables 0 to 9 in a fixed order, which LoadDataSet relies on by
            // index.
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_pst_get_single",
                "OFF_Id", OFF_Id,
                "PST_Id", PST_Id);
            // Indexing [0] cannot fail on a missing row, because LoadDataSet adds a blank model
            // when table 0 is empty.
            return LoadDataSet(OFF_Id, ds)[0];
        }

        /// <summary>
        /// Builds the types from table 0 and attaches each later table's rows to its parent by the
        /// PST_Id column of that table. The table numbers in the comments below must match the
        /// procedure's output order, or rows are loaded into the wrong model types.
        /// </summary>
        private static List<Model.PriceServiceType> LoadDataSet(int OFF_Id, DataSet ds)
        {
            List<Model.PriceServiceType> mods = new List<Model.PriceServiceType>();
            Dictionary<int, Model.PriceServiceType> modsById = new Dictionary<int, Model.PriceServiceType>();
            List<AccountingRuleGroup> lstAccountingRuleGroups;

            // 0 PST
            if (ds.Tables[0].Rows.Count == 0)
            {
                // With no type row, a blank model carrying only the office id is keyed under 0.
                // Child rows whose type id is 0 in the PSV, PSA, PSD and PLT tables then attach to
                // it instead of throwing.
                mods.Add(new Model.PriceServiceType { OFF_Id = OFF_Id });
                modsById.Add(0, mods[0]);
            }
            else
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    Model.PriceServiceType mod = new Model.PriceServiceType();
                    mod.Load(row);
                    mods.Add(mod);
                    // Dictionary.Add throws if table 0 holds two rows with the same PST_Id.
                    modsById.Add(mod.PST_Id, mod);
                }
            }

            // 1 RAT
            foreach (DataRow row in ds.Tables[1].Rows)
            {
                Model.RoutingAttribute mod = new Model.RoutingAttribute();
                mod.Load(row);
                int PST_Id = mod.RAT_PST_Id;
                // Routing attributes with a type id of 0 or less are skipped. A positive id that
                // is not in the dictionary throws KeyNotFoundException through the indexer.
                if (PST_Id > 0)
                {
                    modsById[PST_Id].RoutingAttributes.Add(mod);
                }
            }

            // 2 EAC
            // 3 RUL
            // 4 RRD
            lstAccountingRuleGroups = Economy.AccountingScheme.LoadAccountingRules(OFF_Id, ds, 2);
            // LoadAccountingRules reads its rules starting at table index 2, which covers tables 2
            // to 4, and returns groups without a type link of their own. Each group is given to
            // the type named by its first rule with a non-zero ACR_PST_Id. Groups with no such
            // rule, or whose id is not loaded, are dropped silently.
            foreach (AccountingRuleGroup ARG in lstAccountingRuleGroups)
            {
                // If no rule has a type id, FirstOrDefault yields null, the ?. gives null and ??
                // turns it into 0. For example, rules with ids 0, 7, 7 give 7.
                int PST_Id = ARG.AllNotNull.FirstOrDefault(a => a.ACR_PST_Id != 0)?.ACR_PST_Id ?? 0;
                if (PST_Id != 0 && modsById.TryGetValue(PST_Id, out Model.PriceServiceType psv))
                {
                    psv.AccountingRules = ARG;
                }
            }
            foreach (Model.PriceServiceType PSG in mods)
            {
                // Every type leaves with a non-null group, so Save can enumerate
                // AccountingRules.AllNotNull without a null check.
                if (PSG.AccountingRules == null) { PSG.AccountingRules = Model.AccountingRuleGroup.GetNewEmpty(); }
            }

            // 5 EMF
            foreach (DataRow row in ds.Tables[5].Rows)
            {
                Model.EmissionFactor mod = new Model.EmissionFactor();
                mod.Load(row);
                // Unlike the tables below, emission factors use TryGetValue, so rows with a type
                // id of 0 or an unknown type id are ignored.
                if (mod.EMF_PST_Id > 0 && modsById.TryGetValue(mod.EMF_PST_Id, out Model.PriceServiceType psp))
                {
                    psp.EmissionFactors.Add(mod);
                }
            }
            // 6 PSV
            foreach (DataRow row in ds.Tables[6].Rows)
            {
                Model.PriceServiceVehicle mod = new Model.PriceServiceVehicle();
                mod.Load(row);
                // The indexer throws KeyNotFoundException for a type id that is not loaded; the
                // PSA, PSD and PLT loops below behave the same way.
                modsById[mod.PSV_PST_Id].PriceServiceVehicles.Add(mod);
            }

            // 7 PSA
            foreach (DataRow row in ds.Tables[7].Rows)
            {
                Model.PriceServiceAddService mod = new Model.PriceServiceAddService();
                mod.Load(row);
                modsById[mod.PSA_PST_Id].PriceServiceAddServices.Add(mod);
            }

            // 8 PSD
            foreach (DataRow row in ds.Tables[8].Rows)
            {
                Model.PriceServiceTypeDeliveryOption mod = new Model.PriceServiceTypeDeliveryOption();
                mod.Load(row);
                modsById[mod.PSD_PST_Id].PriceServiceTypeDeliveryOptions.Add(mod);
            }

            // 9 PLT
            foreach (DataRow row in ds.Tables[9].Rows)
            {
                Model.PriceListServiceType mod = new Model.PriceListServiceType();
                mod.Load(row);
                modsById[mod.PLT_PST_Id].PriceListServiceTypes.Add(mod);
            }

            // The list keeps the row order of table 0, which is what callers index into.
            return mods;
        }

        // k2_pst_save
        [MethodAccess(AOB_AccessObject.PEnum, ACL_AccessLevel.Change)]
        [ReferenceIdValue]
        public void Save(Model.PriceServiceType mod)
        {
            // The procedure returns the row id, cast to int and stored back before any child is
            // written, because every child save below copies mod.PST_Id. If the order were
            // reversed, new children would be linked to the id the model had before the save.
            mod.PST_Id = (int)_databaseAccess.ExecuteScalar("k2_pst_save",
                    "OFF_Id", mod.OFF_Id,
                    "PST_Id", mod.PST_Id,
                    "SEL_Id", mod.PST_SEL_Id,
                    "DLC_Id", mod.PST_DLC_Id,
                    "PTS_Id", mod.PST_PTS_Id,
                    "PDS_Id", mod.PST_PDS_Id,
                    "PDS_Id_Toll", mod.PST_PDS_Id_Toll,
                    "WCA_Id", mod.PST_WCA_Id,
                    "ROG_Id", mod.PST_ROG_Id,
                    "HSE_Id", mod.PST_HSE_Id,
                    "PCA_Id_FreightBill", mod.PST_PCA_Id_FreightBill,
                    "PCA_Id_PackageId", mod.PST_PCA_Id_PackageId,
                    "PST_EmissionFactor", mod.PST_EmissionFactor,
                    "PST_Code", mod.PST_Code,
                    "PST_Name", mod.PST_Name,
                    "PST_Descr", mod.PST_Descr,
                    "PST_Color", mod.PST_Color,
                    "PST_BackgroundColor", mod.PST_BackgroundColor,
                    "PST_AvailInternet", mod.PST_AvailInternet,
                    "PST_AutoDispatchEnabled", mod.PST_AutoDispatchEnabled,
                    "PST_AutoDispatchSingleLeg", mod.PST_AutoDispatchSingleLeg,
                    "PST_OffTimeIntermediate", mod.PST_OffTimeIntermediate,
                    "PST_OffTimePickup", mod.PST_OffTimePickup,
                    "PST_OffTimeDelivery", mod.PST_OffTimeDelivery,
                    "PST_ValidOrder", mod.PST_ValidOrder,
                    "PST_ReadyForInvoicing", mod.PST_ReadyForInvoicing,
                    "PST_NotToBeInvoiced", mod.PST_NotToBeInvoiced,
                    "PST_ConstructionService", mod.PST_ConstructionService,
                    "PST_SkipApprovalForChanges", mod.PST_SkipApprovalForChanges,
                    "PST_NoAutoConsolidation", mod.PST_NoAutoConsolidation,
                    "PST_NoAutoConsignment", mod.PST_NoAutoConsignment,
                    "PST_NoLoadInDispatchScanningOnly", mod.PST_NoLoadInDispatchScanningOnly,
                    "PST_TollCalculationEnabled", mod.PST_TollCalculationEnabled,
                    "PST_TollConsiderVehicleDimensions", mod.PST_TollConsiderVehicleDimensions,
                    "PST_TollLocalCurrency", mod.PST_TollLocalCurrency,
                    "PST_TollCalculateRoundTrip", mod.PST_TollCalculateRoundTrip,
                    "PST_AllowToRecalculateETAAutomatically", mod.PST_AllowToRecalculateETAAutomatically,
                    "PST_AllowToRecalculateRouteAutomatically", mod.PST_AllowToRecalculateRouteAutomatically,
                    "PST_ServiceTimeFirstStopSeconds", mod.PST_ServiceTimeFirstStopSeconds,
                    "PST_ServiceTimeAdditionalStopSeconds", mod.PST_ServiceTimeAdditionalStopSeconds,
                    "PST_DisallowSaveOrderWithoutPriceOnInternet", mod.PST_DisallowSaveOrderWithoutPriceOnInternet,
                    "PST_AllowSaveOrderWithoutPriceFromEDI", mod.PST_AllowSaveOrderWithoutPriceFromEDI,
                    "PST_UseEmissionPricingWeight", mod.PST_UseEmissionPricingWeight,
                    "PST_EarliestSMSTime", mod.PST_EarliestSMSTime,
                    "PST_LatestSMSTime", mod.PST_LatestSMSTime,
                    "PST_CyritiaDriverAllowAddPackage", mod.PST_CyritiaDriverAllowAddPackage
                );

            // save RAT
            RoutingAttributes attributeService = new RoutingAttributes(_databaseAccess);
            // Routing attributes are given the office and the saved type id, then stored in one
            // call to the RoutingAttributes service.
            foreach (RoutingAttribute RAT in mod.RoutingAttributes)
            {
                RAT.OFF_Id = mod.OFF_Id;
                RAT.RAT_PST_Id = mod.PST_Id;
            }
            attributeService.Save(mod.RoutingAttributes);

            // save AccountingRules
            foreach (Model.AccountingRule rule in mod.AccountingRules.AllNotNull)
            {
                // A rule keeps any non-zero office it already has; only zero is replaced by the
                // type's office. The type id is always overwritten.
                if (rule.OFF_Id == 0) { rule.OFF_Id = mod.OFF_Id; }
                rule.ACR_PST_Id = mod.PST_Id;
            }
            // The whole group is handed to the accounting scheme with the TransferForPricing type.
            _accountingScheme.SaveAccountingRuleGroup(mod.OFF_Id, PAE_PriceAccountingType.TransferForPricing, mod.AccountingRules);

            // save EMF
            foreach (EmissionFactor mod2 in mod.EmissionFactors)
            {
                mod2.EMF_PST_Id = mod.PST_Id;
                // An emission factor without a vehicle type is forced to Delete even if it was
                // marked Save. For example, EMF_PVT_Id 0 leads to k2_emf_delete with its current
                // EMF_Id, after which EMF_Id becomes 0.
                if (mod2.EMF_PST_Id == 0 || mod2.EMF_PVT_Id == 0) {mod2.SaveAction = SaveActions.Delete;}
                // SaveAction values other than Save and Delete match no case, so such children
                // cause no database call; the same holds for every switch below.
                switch (mod2.SaveAction)
                {
                    case SaveActions.Save:
                        // The returned id is written back so a later save of the same model
                        // updates the row instead of inserting it again.
                        mod2.EMF_Id = (int)_databaseAccess.ExecuteScalar("k2_emf_save",
                            "OFF_Id", mod2.OFF_Id,
                            "EMF_Id", mod2.EMF_Id,
                            "EMF_PST_Id", mod2.EMF_PST_Id,
                            "EMF_PVT_Id", mod2.EMF_PVT_Id,
                            "EMF_EmissionFactor", mod2.EMF_EmissionFactor);
                        break;
                    case SaveActions.Delete:
                        _databaseAccess.ExecuteNonQuery("k2_emf_delete", "OFF_Id", mod2.OFF_Id, "EMF_Id", mod2.EMF_Id);
                        // Zeroing the id makes a later Save of this object insert a new row rather
                        // than touch the deleted one.
                        mod2.EMF_Id = 0;
                        break;
                }
            }

            // save PLT
            foreach (PriceListServiceType mod2 in mod.PriceListServiceTypes)
            {
                mod2.PLT_PST_Id = mod.PST_Id;
                // For price list links, Delete calls an inactivate procedure rather than a delete
                // procedure.
                switch (mod2.SaveAction)
                {
                    case SaveActions.Save:
                        mod2.PLT_Id = (int)_databaseAccess.ExecuteScalar("k2_pst_save_price_list_service_type",
                            "OFF_Id", mod2.OFF_Id,
                            "PLT_Id", mod2.PLT_Id,
                            "PLT_PLI_Id", mod2.PLT_PLI_Id,
                            "PLT_PST_Id", mod2.PLT_PST_Id,
                            "PLT_Active", mod2.PLT_Active
                        );
                        break;
                    case SaveActions.Delete:
                        _databaseAccess.ExecuteNonQuery("k2_pli_inactivate_price_list_service_type",
                            "OFF_Id", mod2.OFF_Id,
                            "PLT_Id", mod2.PLT_Id
                        );
                        // The id is cleared even though the row was only inactivated, so a later
                        // Save of this object passes PLT_Id 0 to the save procedure.
                        mod2.PLT_Id = 0;
                        break;
                }
            }

            // save PSV
            foreach (PriceServiceVehicle mod2 in mod.PriceServiceVehicles)
            {
                // Vehicles follow the same pattern: stamp the type id, save and store the returned
                // PSV_Id, or delete and clear it.
                mod2.PSV_PST_Id = mod.PST_Id;
                switch (mod2.SaveAction)
                {
                    case SaveActions.Save:
                        mod2.PSV_Id = (int)_databaseAccess.ExecuteScalar("k2_pst_save_price_service_vehicle",
                            "OFF_Id", mod2.OFF_Id,
                            "PSV_Id", mod2.PSV_Id,
                            "PSV_PST_Id", mod2.PSV_PST_Id,
                            "PSV_PVT_Id", mod2.PSV_PVT_Id
                        );
                        break;
                    case SaveActions.Delete:
                        _databaseAccess.ExecuteNonQuery("k2_pst_delete_price_service_vehicle",
                            "OFF_Id", mod2.OFF_Id,
                            "PSV_Id", mod2.PSV_Id
                        );
                        mod2.PSV_Id = 0;
                        break;
                }
            }

            // save PSA
            foreach (PriceServiceAddService mod2 in mod.PriceServiceAddServices)
            {
                // Additional services follow the same pattern, keyed by PSA_Id and linked through
                // PSA_PAT_Id.
                mod2.PSA_PST_Id = mod.PST_Id;
                switch (mod2.SaveAction)
                {
                    case SaveActions.Save:
                        mod2.PSA_Id = (int)_databaseAccess.ExecuteScalar("k2_pst_save_price_service_add_service",
                            "OFF_Id", mod2.OFF_Id,
                            "PSA_Id", mod2.PSA_Id,
                            "PSA_PST_Id", mod2.PSA_PST_Id,
                            "PSA_PAT_Id", mod2.PSA_PAT_Id
                        );
                        break;
                    case SaveActions.Delete:
                        _databaseAccess.ExecuteNonQuery("k2_pst_delete_price_service_add_service",
                            "OFF_Id", mod2.OFF_Id,
                            "PSA_Id", mod2.PSA_Id
                        );
                        mod2.PSA_Id = 0;
                        break;
                }
            }

            // save PSD
            foreach (PriceServiceTypeDeliveryOption mod2 in mod.PriceServiceTypeDeliveryOptions)
            {
                // Delivery options follow the same pattern, keyed by PSD_Id and linked through
                // PSD_DEO_Id.
                mod2.PSD_PST_Id = mod.PST_Id;
                switch (mod2.SaveAction)
                {
                    case SaveActions.Save:
                        mod2.PSD_Id = (int)_databaseAccess.ExecuteScalar("k2_pst_save_price_service_type_delivery_option",
                            "OFF_Id", mod2.OFF_Id,
                            "PSD_Id", mod2.PSD_Id,
                            "PSD_PST_Id", mod2.PSD_PST_Id,
                            "PSD_DEO_Id", mod2.PSD_DEO_Id
                        );
                        break;
                    case SaveActions.Delete:
                        _databaseAccess.ExecuteNonQuery("k2_pst_delete_price_service_type_delivery_option",
                            "OFF_Id", mod2.OFF_Id,
                            "PSD_Id", mod2.PSD_Id
                        );
                        mod2.PSD_Id = 0;
                        break;
                }
            }
        }

        // PSM
        // k2_pst_save_service_time
        [MethodAccess(AOB_AccessObject.PPc, ACL_AccessLevel.Change)]
        [ReferenceIdValue]
        public void SavePriceServiceTime(Model.PriceServiceTime model)
        {
            // Children are only written in the Save branch, after the parent id is known. The
            // Delete branch calls only the parent delete procedure, and any other action does
            // nothing.
            if (model.SaveAction == SaveActions.Save)
            {
                model.PSM_Id = (int)_databaseAccess.ExecuteScalar("k2_pst_save_service_time",
                    "OFF_Id", model.OFF_Id,
                    "PSM_Id", model.PSM_Id,
                    "PSM_PST_Id", model.PSM_PST_Id,
                    "PSM_STG_Id", model.PSM_STG_Id,
                    "PSM_PZO_Id_From", model.PSM_PZO_Id_From,
                    "PSM_PZO_Id_To", model.PSM_PZO_Id_To,
                    "PSM_COU_Id_From", model.PSM_COU_Id_From,
                    "PSM_COU_Id_To", model.PSM_COU_Id_To,
                    "PSM_PickupEarliestMinutes", model.PSM_PickupEarliestMinutes,
                    "PSM_PickupLatestMinutes", model.PSM_PickupLatestMinutes,
                    "PSM_DeliveryEarliestMinutes", model.PSM_DeliveryEarliestMinutes,
                    "PSM_DeliveryLatestMinutes", model.PSM_DeliveryLatestMinutes,
                    "PSM_PickupEarliestFixedTime", model.PSM_PickupEarliestFixedTime,
                    "PSM_PickupLatestFixedTime", model.PSM_PickupLatestFixedTime,
                    "PSM_DeliveryEarliestFixedTime", model.PSM_DeliveryEarliestFixedTime,
                    "PSM_DeliveryLatestFixedTime", model.PSM_DeliveryLatestFixedTime,
                    "PSM_DeliveryEarliestDrivingTimeFactor", model.PSM_DeliveryEarliestDrivingTimeFactor,
                    "PSM_DeliveryLatestDrivingTimeFactor", model.PSM_DeliveryLatestDrivingTimeFactor,
                    "PSM_PickupEarliestMandatory", model.PSM_PickupEarliestMandatory,
                    "PSM_PickupLatestMandatory", model.PSM_PickupLatestMandatory,
                    "PSM_DeliveryEarliestMandatory", model.PSM_DeliveryEarliestMandatory,
                    "PSM_DeliveryLatestMandatory", model.PSM_DeliveryLatestMandatory,
                    "PSM_LikeFrom", model.PSM_LikeFrom,
                    "PSM_StartFrom", model.PSM_StartFrom,
                    "PSM_StopFrom", model.PSM_StopFrom,
                    "PSM_LikeTo", model.PSM_LikeTo,
                    "PSM_StartTo", model.PSM_StartTo,
                    "PSM_StopTo", model.PSM_StopTo,
                    "PSM_CutOffTime", model.PSM_CutOffTime,
                    "PSM_IsSaturdayWorkingDay", model.PSM_IsSaturdayWorkingDay,
                    "PSM_IsSundayWorkingDay", model.PSM_IsSundayWorkingDay,
                    "PSM_Remark", model.PSM_Remark
                    );
                foreach (ServiceTimeServiceType stp in model.ServiceTimeServiceTypes)
                {
                    // Each link gets the id just returned for the service time, so new service
                    // times link correctly on their first save.
                    stp.STP_PSM_Id = model.PSM_Id;
                    switch (stp.SaveAction)
                    {
                        case SaveActions.Save:
                            stp.STP_Id = (int)_databaseAccess.ExecuteScalar("k2_psm_save_service_time_service_type",
                                "OFF_Id", stp.OFF_Id,
                                "STP_Id", stp.STP_Id,
                                "STP_PSM_Id", stp.STP_PSM_Id,
                                "STP_PST_Id", stp.STP_PST_Id
                                );
                            break;
                        case SaveActions.Delete:
                            // The link is deleted by its service time and type ids, not by STP_Id,
                            // so a link that has no STP_Id yet can still be removed.
                            _databaseAccess.ExecuteNonQuery("k2_psm_delete_service_time_service_type",
                                "OFF_Id", stp.OFF_Id,
                                "STP_PSM_Id", stp.STP_PSM_Id,
                                "STP_PST_Id", stp.STP_PST_Id
                                );
                            stp.STP_Id = 0;
                            break;
                    }
                }
            }
            else if (model.SaveAction == SaveActions.Delete)
            {
                _databaseAccess.ExecuteNonQuery("k2_pst_delete_service_time",
                    "OFF_Id", model.OFF_Id,
                    "PSM_Id", model.PSM_Id
                    );
                // Clearing the id makes a later Save of this model insert a new service time.
                model.PSM_Id = 0;
            }
        }

        // k2_pst_get_service_times
        [MethodAccess(AOB_AccessObject.PPc, ACL_AccessLevel.View)]
        [MethodAccess(AOB_AccessObject.PEnum, ACL_AccessLevel.View)]
        public List<Model.PriceServiceTime> GetPriceServiceTimes(int OFF_Id, int STG_Id, int PST_Id)
        {
            List<Model.PriceServiceTime> customerServTimes = new List<Model.PriceServiceTime>();
            // STG_Id and PST_Id go through NullIfZeroOrEmpty, while OFF_Id is always passed as
            // given.
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_pst_get_service_times",
                "OFF_Id", OFF_Id,
                "STG_Id", _databaseAccess.NullIfZeroOrEmpty(STG_Id),
                "PST_Id", _databaseAccess.NullIfZeroOrEmpty(PST_Id)
                );
            Dictionary<int, Model.PriceServiceTime> customerSTs = new Dictionary<int, Model.PriceServiceTime>();
            // 0 PSM
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                Model.PriceServiceTime mod = new Model.PriceServiceTime();
                mod.Load(row);
                customerServTimes.Add(mod);
                // Dictionary.Add throws if two service time rows share a PSM_Id.
                customerSTs.Add(mod.PSM_Id, mod);
            }

            // 1 STP
            foreach (DataRow row in ds.Tables[1].Rows)
            {
                Model.ServiceTimeServiceType stp = new Model.ServiceTimeServiceType();
                stp.Load(row);
                // The parent id is read straight from the row. A DBNull value fails the int cast
                // with InvalidCastException, and an id missing from table 0 throws
                // KeyNotFoundException.
                customerSTs[(int)row["STP_PSM_Id"]].ServiceTimeServiceTypes.Add(stp);
            }
            // Service times come back in the row order of table 0, each with its type links
            // attached.
            return customerServTimes;
        }
        #endregion AccessObject
    }
}
