/*
 * Marks cached lists as having an update in progress when a RefreshDataMessage arrives, for the
 * message's OFF_Id. The method first looks up the Caches dictionary by the message's data type; a
 * hit flags that list and, if the message is shallow, the work ends there. Otherwise, or when no
 * entry exists, a switch on the same data type maps it to one or more named list properties of
 * this partial class and flags each one. A few cases do more than set the flag: order autofill
 * reads OrderSettings before flagging it, the package column type marks settings dirty using
 * XXX_Id and Delete, and the service-time type clears the times held by each ServiceTimeGroup.
 */
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model;
using ServiceTimeGroup = Cyritia.Main.Common.CacheItems.SelectableItems.ServiceTimeGroup;


namespace Cyritia.Main.Common
{
    public partial class CacheImplementation : ICache
    {
        /// <summary>
        /// Takes one refresh message and flags caches for its OFF_Id. Every
        /// SetCacheUpdateInProgress call in this method passes true, so it can only switch the flag
        /// on and never clears it; nothing is returned. Two independent routes can both act on one
        /// message: the Caches dictionary entry for fdm.DataType, and the switch case for the same
        /// value. The ColliFieldCpq case is the one place a different method,
        /// SetDataDirtyInternallyInCache, is called.
        /// </summary>
        internal void SetCacheUpdateInProgress(RefreshDataMessage fdm)
        {
            //==================================
            // First check new method implementation.
            //==================================

            if (Caches.TryGetValue(fdm.DataType, out ICacheItemList cii))
            {
                cii.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                // Only an exact true stops here; any other value lets the switch run too, so a
                // deep refresh flags both the dictionary entry and the hand-listed lists for the
                // same data type.
                if (fdm.Shallow == true)
                {
                    return;
                }
            }

            // Assigned and read only in the OrdAutofill case; no other case touches it.
            OrderSetting orderSettings;

            // Each case lists the cache properties tied to one data type and flags them for
            // fdm.OFF_Id. Many lists appear under more than one case, and a list's name does not
            // always match the data type that reaches it, so search the whole switch for a list
            // before adding, moving or removing a call.
            switch (fdm.DataType)
            {
                // NeedService flags three price-service lists. PriceServiceVehicleTypes is also
                // flagged by the Pedana and PriceServiceVehicleTypes cases, and
                // PriceServiceTypeDeliveryOptions by PriceListDeliveryOption, so those lists can
                // be marked by several message types.
                case RefreshDataMessage.DataTypes.NeedService:
                    {
                        PriceServiceVehicleTypes.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        PriceServiceTypeDeliveryOptions.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        PriceServiceTimesServiceType.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                // Pedana and the next case flag the same single list, so the two message types
                // have the same effect in the switch.
                case RefreshDataMessage.DataTypes.Pedana:
                    {
                        PriceServiceVehicleTypes.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                case RefreshDataMessage.DataTypes.PriceServiceVehicleTypes:
                    {
                        PriceServiceVehicleTypes.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                case RefreshDataMessage.DataTypes.CurrencyRate:
                    {
                        CurrencyRates.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                // Structure flags three lists. DeliveryOptionPrices is also reached through its
                // own DeliveryOptionPrices case, so either message type marks it.
                case RefreshDataMessage.DataTypes.Structure:
                    {
                        PriceCollectionCalculations.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        PriceListServiceTypes.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        DeliveryOptionPrices.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }

                // Opening-hour changes flag TerminalPrintingPlaces too, the same list the
                // TerminalPrintingPlaceCpq case flags on its own.
                case RefreshDataMessage.DataTypes.HubOpeningHour:
                    {
                        HubOpeningHours.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        TerminalPrintingPlaces.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                // OrdAutofill is the one case that reads from a cache before flagging. The three
                // order tab lists are flagged first; then OrderSettings is queried with OFF_Id and
                // XXX_Id, FormUserControls is flagged only if that query returns a setting, and
                // OrderSettings is flagged last.
                case RefreshDataMessage.DataTypes.OrdAutofill:
                    {
                        OrderTabItemSettings.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        OrderTabRows.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        OrderTabs.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        // Settings are read with fdm.XXX_Id before the call below flags
                        // OrderSettings itself. Keep this lookup ahead of that call so the check
                        // runs before the list is marked.
                        orderSettings = OrderSettings.GetSingle(fdm.OFF_Id, fdm.XXX_Id, true);
                        // When no setting is found, FormUserControls is not flagged by this
                        // message; OrderSettings is still flagged below either way.
                        if (orderSettings != null)
						{
                            // If orderSettings is null, autofill does not exists.
                            FormUserControls.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        }
                        OrderSettings.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                // The cases from PriceModes through PriceExpenseTypes each flag exactly one list.
                // The names do not always match: AccountPriceType flags PriceTypes and
                // DeliveryPrice flags PricePriceTypes, so go by the case body, not the name, to
                // find which list a type reaches.
                case RefreshDataMessage.DataTypes.PriceModes:
                    {
                        PriceModes.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                case RefreshDataMessage.DataTypes.ResourceCreditingUnitTypes:
                    {
                        ResourceCreditingUnitTypes.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                case RefreshDataMessage.DataTypes.ResourceCreditingStatuses:
                    {
                        ResourceCreditingStatuses.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                case RefreshDataMessage.DataTypes.AccountPriceType:
                    {
                        PriceTypes.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                case RefreshDataMessage.DataTypes.DeliveryPrice:
                    {
                        PricePriceTypes.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                case RefreshDataMessage.DataTypes.PriceExpenseTypes:
                    {
                        PriceExpenseTypes.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                // A customer EDI agent change flags four customer lists at once; none of these
                // four is flagged by any other case.
                case RefreshDataMessage.DataTypes.CustomerEdiAgent:
                    {
                        CustomerOpeningHours.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        CustomerPriceListAccesses.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        NotificationPreferences.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        CompactCustomers.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                // Offices flags OfficeReports as well as Offices; OfficeReportStatus flags
                // OfficeReports alone, so both message types reach that list.
                case RefreshDataMessage.DataTypes.Offices:
                    {
                        Offices.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        OfficeReports.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                // AccountPriceUnit maps to PriceCountableUnits; the list name differs from the
                // data type name.
                case RefreshDataMessage.DataTypes.AccountPriceUnit:
                    {
                        PriceCountableUnits.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                // DeliveryValidNexts is shared with the DeliveryValidNextCpq case;
                // DeliveryStatusInformations is flagged from this case alone.
                case RefreshDataMessage.DataTypes.DeliveryState:
                    {
                        DeliveryStatusInformations.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        DeliveryValidNexts.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                case RefreshDataMessage.DataTypes.WeightRoundingRules:
                    {
                        WeightRoundingRules.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                case RefreshDataMessage.DataTypes.LengthRules:
                    {
                        LengthRules.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                case RefreshDataMessage.DataTypes.OfficeReportStatus:
                    {
                        OfficeReports.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                // A size change flags both vehicle lists. VehicleDeliveryOptions and
                // VehicleCapacities each have their own single-list case further down as well.
                case RefreshDataMessage.DataTypes.VehicleDeliveryOptionSize:
                    {
                        VehicleDeliveryOptions.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        VehicleCapacities.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                // SubcontractorPlanning flags the same list, so the two types act alike here.
                case RefreshDataMessage.DataTypes.SubcontractorDeliveryOptionSize:
                    {
                        SubcontractorDeliveryOptions.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                // AddressFormatElements is also flagged by AddressFormatExceptionListCpq.
                case RefreshDataMessage.DataTypes.AddressFormatElementCpq:
                    {
                        AddressFormatElements.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                case RefreshDataMessage.DataTypes.AddressFormatFormatCpq:
                    {
                        AddressFormats.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                case RefreshDataMessage.DataTypes.AddressCountryCpq:
                    {
                        AddressCountries.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                // A Delivery message flags three route lists; these three are flagged from this
                // case alone.
                case RefreshDataMessage.DataTypes.Delivery:
                    {
                        RouteRouteGroups.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        RouteServiceTypes.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        RouteStatusRules.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                case RefreshDataMessage.DataTypes.TrailRuleCpq:
                    {
                        AutoTrailRules.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                // ColliFieldCpq mixes two kinds of call: the two package column-control lists get
                // the in-progress flag, while PackageColumnControlSettings is instead marked dirty
                // through SetDataDirtyInternallyInCache.
                case RefreshDataMessage.DataTypes.ColliFieldCpq:
                    {
                        PackageColumnControls.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        PackageColumnControlsOLD.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        // Unlike every other call in the switch, this one takes no true flag; its
                        // arguments are OFF_Id, the literal 0, XXX_Id and Delete, in that order.
                        // It is the one place in the switch where the message's XXX_Id and Delete
                        // values are passed on.
                        PackageColumnControlSettings.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete);
                        break;
                    }

                // Both the source and the target auto-consolidation user lists flag
                // OrderCheckAutoConsolidationColumnControlSettings, so either message type marks
                // that list.
                case RefreshDataMessage.DataTypes.PriceMinAutoConsolidationSourceUserList:
                    {
                        OrderCheckAutoConsolidationColumnControlSettings.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }

                case RefreshDataMessage.DataTypes.ConsignmentEquipment:
                    {
                        ContainerTypes.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                // PodMultipleDeliveryListSettingList maps to PodColumnControlSettings, a list
                // distinct from the PodEditor lists handled in the next two cases.
                case RefreshDataMessage.DataTypes.PodMultipleDeliveryListSettingList:
                    {
                        PodColumnControlSettings.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                // PodEditorSettingList also flags the editor column-control settings; that list
                // has its own PodEditorColumnControlSettings case too, so either type marks it.
                case RefreshDataMessage.DataTypes.PodEditorSettingList:
                    {
                        PodEditorSettings.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        PodEditorColumnControlSettings.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                // PodEditorCpqList flags the column controls, not the column-control settings of
                // the case above.
                case RefreshDataMessage.DataTypes.PodEditorCpqList:
                    {
                        PodEditorColumnControls.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                case RefreshDataMessage.DataTypes.PriceDangerousGoodsVarietyUserList:
                    {
                        DangerousGoodsColumnControlSettings.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                case RefreshDataMessage.DataTypes.EventNotificationCpq:
                    {
                        NotificationTypes.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                // PriceListServiceTypeProducts is also flagged by the PriceCollections case.
                case RefreshDataMessage.DataTypes.PriceListServiceTypeProducts:
                    {
                        PriceListServiceTypeProducts.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }

                // HoverTableStructureCpq flags three price lists;
                // MaterialSitePriceCollectionCalculations is shared with MaterialSiteListCpq.
                case RefreshDataMessage.DataTypes.HoverTableStructureCpq:
                    {
                        PriceConditions.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        PriceCollectionCalculationSubItems.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        MaterialSitePriceCollectionCalculations.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }

                // ColliHoverCpq maps to TimeFailureReasons; the names do not match, so use the
                // case to trace which list a type reaches.
                case RefreshDataMessage.DataTypes.ColliHoverCpq:
                    {
                        TimeFailureReasons.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }

                // Fuel extra rates and their rules are flagged together. CurrencyExtraRateCpq
                // follows the same pattern for currency.
                case RefreshDataMessage.DataTypes.FuelExtraRateCpq:
                    {
                        FuelExtraRates.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        FuelExtraRateRules.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                case RefreshDataMessage.DataTypes.QuerySetCpq:
                    {
                        QuerySetQueries.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                // DepartmentCustomerLink maps to OrderAgreements.
                case RefreshDataMessage.DataTypes.DepartmentCustomerLink:
                    {
                        OrderAgreements.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                // PacActivity flags both vehicle-type lists. PacTariff flags
                // VehicleTypeDeliveryOptions alone and PacTariffSize flags VehicleTypeCapacities
                // alone.
                case RefreshDataMessage.DataTypes.PacActivity:
                    {
                        VehicleTypeCapacities.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        VehicleTypeDeliveryOptions.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                // The damage types overlap: DamageCategory flags DamageTypeEvents, Damage flags
                // DamageEventReasons, and DamageEvents flags both. CompensationTypeResource also
                // flags DamageEventReasons, so that list has three routes in.
                case RefreshDataMessage.DataTypes.DamageCategory:
                    {
                        DamageTypeEvents.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                case RefreshDataMessage.DataTypes.DamageEvents:
                    {
                        DamageTypeEvents.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        DamageEventReasons.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                case RefreshDataMessage.DataTypes.Damage:
                    {
                        DamageEventReasons.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }


                // ResourcePricingGroupCpq flags all three resource-pricing lists, while the Office
                // and TypeFactor types each flag just one of the last two. ResourcePricingSettings
                // is reached from this case alone.
                case RefreshDataMessage.DataTypes.ResourcePricingGroupCpq:
                    {
                        ResourcePricingSettings.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        OfficeResourcePricings.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        ResourcePriceServiceTypeFactors.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                case RefreshDataMessage.DataTypes.ResourcePricingOfficeCpq:
                    {
                        OfficeResourcePricings.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                case RefreshDataMessage.DataTypes.ResourcePricingTypeFactorCpq:
                    {
                        ResourcePriceServiceTypeFactors.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                case RefreshDataMessage.DataTypes.SubcontractorPlanning:
                    {
                        SubcontractorDeliveryOptions.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                // SendingActivity and ParserRuleServiceFlag both flag InternetOrderElementActives.
                case RefreshDataMessage.DataTypes.SendingActivity:
                    {
                        InternetOrderElementActives.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                case RefreshDataMessage.DataTypes.ShipmentChangeElementCpq:
                    {
                        ShipmentChangeElements.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                case RefreshDataMessage.DataTypes.ConsignmentTypeCpq:
                    {
                        ConsignmentTypes.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                case RefreshDataMessage.DataTypes.CorrectionTypeCpq:
                    {
                        CorrectionTypes.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }

                // HaulierScanTypeCpq maps to PackageScanTypes and ArticleTypeCpq to
                // PriceItemTypes; the list names do not follow the data type names.
                case RefreshDataMessage.DataTypes.HaulierScanTypeCpq:
                    {
                        PackageScanTypes.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }

                case RefreshDataMessage.DataTypes.AddressTypeCpq:
                    {
                        AddressTypes.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                case RefreshDataMessage.DataTypes.ArticleTypeCpq:
                    {
                        PriceItemTypes.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }

                // ResourcePricingBatchTypeCpq maps to ResourcePriceCopyModes.
                case RefreshDataMessage.DataTypes.ResourcePricingBatchTypeCpq:
                    {
                        ResourcePriceCopyModes.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }


                // PriceAccountingAccounts has no case of its own, so it is flagged only through
                // PriceAccountingGroups.
                case RefreshDataMessage.DataTypes.PriceAccountingGroups:
                    {
                        PriceAccountingGroups.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        PriceAccountingAccounts.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }

                // MaterialSitePriceCollectionCalculations is also flagged by the
                // HoverTableStructureCpq case.
                case RefreshDataMessage.DataTypes.MaterialSiteListCpq:
                    {
                        MaterialSites.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        MaterialSitePriceCollectionCalculations.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }

                case RefreshDataMessage.DataTypes.ProductCpq:
                    {
                        ProductGroups.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }

                // AddressSettings is reached from this case alone; AddressFormatElements is shared
                // with AddressFormatElementCpq.
                case RefreshDataMessage.DataTypes.AddressFormatExceptionListCpq:
                    {
                        AddressFormatElements.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        AddressSettings.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }

                // GlobalList_Cpq maps to MessageTypes.
                case RefreshDataMessage.DataTypes.GlobalList_Cpq:
                    {
                        MessageTypes.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }

                case RefreshDataMessage.DataTypes.MeasurementServiceTypeCpq:
                    {
                        WorkTypes.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }

                // ArticleAppearanceCpq maps to InvoicePeriodTypes, while AttachmentPeriodType
                // further down maps to InvoicePeriods; the two lists are distinct.
                case RefreshDataMessage.DataTypes.ArticleAppearanceCpq:
                    {
                        InvoicePeriodTypes.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }

                // PriceTypeGroup maps to PriceAccountingTypes and PriceScheme to
                // AccountingSchemes.
                case RefreshDataMessage.DataTypes.PriceTypeGroup:
                    {
                        PriceAccountingTypes.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }

                case RefreshDataMessage.DataTypes.PriceScheme:
                    {
                        AccountingSchemes.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }

                case RefreshDataMessage.DataTypes.MobileDataSettingCpq:
                    {
                        MobileDataSettingKeys.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }

                // PacTariff and PacTariffSize each flag one of the two lists that PacActivity
                // flags together.
                case RefreshDataMessage.DataTypes.PacTariff:
                    {
                        VehicleTypeDeliveryOptions.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }

                case RefreshDataMessage.DataTypes.PacTariffSize:
                    {
                        VehicleTypeCapacities.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }

                // These two cases flag one vehicle list each; VehicleDeliveryOptionSize flags both
                // of them at once.
                case RefreshDataMessage.DataTypes.VehicleDeliveryOptions:
                    {
                        VehicleDeliveryOptions.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }

                case RefreshDataMessage.DataTypes.VehicleCapacities:
                    {
                        VehicleCapacities.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }

                case RefreshDataMessage.DataTypes.DeliveryValidNextCpq:
                    {
                        DeliveryValidNexts.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                // From here to PamAlertTemplate, several data types map to external-data lists
                // whose names differ from the type: DiverseFileType to ExternalDataFormats,
                // DiverseFileSetting to ExternalDataServicePoints, IntegrationType to
                // ExternalDataTransports and PamAlertTemplate to ExternalDataTextFields.
                case RefreshDataMessage.DataTypes.DiverseFileType:
                    {
                        ExternalDataFormats.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                case RefreshDataMessage.DataTypes.DiverseFileSetting:
                    {
                        ExternalDataServicePoints.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                case RefreshDataMessage.DataTypes.ExternalFileExtensionTypes:
                    {
                        ExternalFileExtensionTypes.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                case RefreshDataMessage.DataTypes.IntegrationType:
                    {
                        ExternalDataTransports.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                // PacCompartment maps to VehicleInsulations.
                case RefreshDataMessage.DataTypes.PacCompartment:
                    {
                        VehicleInsulations.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                case RefreshDataMessage.DataTypes.VehicleTempMonitorings:
                    {
                        VehicleTempMonitorings.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                // ExpenseTypeCpq maps to CostTypes, which is a different list from
                // PriceExpenseTypes.
                case RefreshDataMessage.DataTypes.ExpenseTypeCpq:
                    {
                        CostTypes.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                case RefreshDataMessage.DataTypes.PamAlertTemplate:
                    {
                        ExternalDataTextFields.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                case RefreshDataMessage.DataTypes.ParserRuleServiceFlag:
                    {
                        InternetOrderElementActives.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                // The two search list types flag different lists: IOOrdSearchColList the
                // column-control settings, IOrdSearchCrpqList the column controls.
                case RefreshDataMessage.DataTypes.IOOrdSearchColList:
                    {
                        InternetOrderSearchColumnControlSettings.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                case RefreshDataMessage.DataTypes.IOrdSearchCrpqList:
                    {
                        InternetOrderSearchColumnControls.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                case RefreshDataMessage.DataTypes.InterntOrdElementCpq:
                    {
                        InternetOrderElements.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                case RefreshDataMessage.DataTypes.ReportingRegimeCpq:
                    {
                        ReportTypes.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                case RefreshDataMessage.DataTypes.ReportingVersion:
                    {
                        ReportVersions.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                case RefreshDataMessage.DataTypes.AccountsReceivable:
                    {
                        AccountsReceivable.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                case RefreshDataMessage.DataTypes.ExternalDataMessageTypes:
                    {
                        ExternalDataMessageTypes.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                case RefreshDataMessage.DataTypes.CheckDigitCalculations:
                    {
                        CheckDigitCalculations.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                // WageSetting maps to SalaryAgreements.
                case RefreshDataMessage.DataTypes.WageSetting:
                    {
                        SalaryAgreements.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }

                // The two customer rule types flag separate lists, rules and rule targets.
                case RefreshDataMessage.DataTypes.CustomerRuleDimCpq:
                    {
                        AccountingRules.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                case RefreshDataMessage.DataTypes.CustomerRuleTargetCpq:
                    {
                        AccountingRuleTargets.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }

                // The mobile preset types map to the FreeTextMessageGroups lists, one list each.
                case RefreshDataMessage.DataTypes.MobilePresetGroup:
                    {
                        FreeTextMessageGroups.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                case RefreshDataMessage.DataTypes.MobilePresetGroupResource:
                    {
                        FreeTextMessageGroupResources.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                // ColAccCpq and ColAccPrice flag the same list, so they have the same effect here.
                case RefreshDataMessage.DataTypes.ColAccCpq:
                    {
                        PriceItemColumnControlSettings.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                case RefreshDataMessage.DataTypes.ColAccPrice:
                    {
                        PriceItemColumnControlSettings.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                // ColCollectOrderCheck flags five order-check column-control lists, none of which
                // appears in any other case.
                case RefreshDataMessage.DataTypes.ColCollectOrderCheck:
                    {
                        OrderCheckColumnControlsOrder.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        OrderCheckColumnControlsConsolidation.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        OrderCheckColumnControlsPriceItemCost.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        OrderCheckColumnControlsConsignment.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        OrderCheckColumnControlsShipment.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                case RefreshDataMessage.DataTypes.CurrencyExtraRateCpq:
                    {
                        CurrencyExtraRates.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        CurrencyExtraRateRules.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                // StatusRackCpq maps to TripStatuses.
                case RefreshDataMessage.DataTypes.StatusRackCpq:
                    {
                        TripStatuses.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }

                // The zone and tariff types from here to PriceListPinSet each flag exactly one
                // list, and most list names differ from the type names, for example ZoneNameCpq to
                // RuralDistricts and PriceListType to Tariffs.
                case RefreshDataMessage.DataTypes.PriceListPin:
                    {
                        TariffCollections.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }

                case RefreshDataMessage.DataTypes.ZoneNameCpq:
                    {
                        RuralDistricts.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                case RefreshDataMessage.DataTypes.ZoneMapSeriesCpq:
                    {
                        RuralDistrictZipCodes.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                case RefreshDataMessage.DataTypes.PriceZoneZipCodes:
                    {
                        PriceZoneZipCodes.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                case RefreshDataMessage.DataTypes.GeoZoneZipCodes:
                    {
                        GeoZoneZipCodes.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                case RefreshDataMessage.DataTypes.PriceListType:
                    {
                        Tariffs.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                case RefreshDataMessage.DataTypes.PriceListPinSet:
                    {
                        TariffZoneCombinations.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                // ColOrderCheck also flags OrderCheckSettings; ColAccCollectOrderCheck flags the
                // column-control settings alone.
                case RefreshDataMessage.DataTypes.ColOrderCheck:
                    {
                        OrderCheckSettings.SetCacheUpdateInProgress(fdm.OFF_Id, true);

                        OrderCheckColumnControlSettings.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                case RefreshDataMessage.DataTypes.ColAccCollectOrderCheck:
                    {
                        OrderCheckColumnControlSettings.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }

                // DiscountPrice maps to PriceDistanceSummarisings and DiscountTime to
                // PriceTimeSummarisings.
                case RefreshDataMessage.DataTypes.DiscountPrice:
                    {
                        PriceDistanceSummarisings.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                case RefreshDataMessage.DataTypes.DiscountTime:
                    {
                        PriceTimeSummarisings.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }

                // Same list as the source user list case above.
                case RefreshDataMessage.DataTypes.PriceMinAutoConsolidationTargetUserList:
                    {
                        OrderCheckAutoConsolidationColumnControlSettings.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                case RefreshDataMessage.DataTypes.WorkingSessionPause:
                    {
                        WorkingSessionBreaks.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                // InvoiceSummaryElement flags both the invoice export collection settings and
                // InvoiceExports.
                case RefreshDataMessage.DataTypes.InvoiceSummaryElement:
                    {
                        InvoiceExportCollectionSettings.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        InvoiceExports.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                case RefreshDataMessage.DataTypes.AttachmentMethod:
                    {
                        InvoiceAttachmentMethods.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                case RefreshDataMessage.DataTypes.TerminalPrintingPlaceCpq:
                    {
                        TerminalPrintingPlaces.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                // The one case that changes cached objects directly: after flagging
                // PriceServiceTimesTimeGroup, it fetches the ServiceTimeGroups for this OFF_Id and
                // calls ClearPriceServiceTimes on each group.
                case RefreshDataMessage.DataTypes.PriceListServiceTime:
                    {
                        PriceServiceTimesTimeGroup.SetCacheUpdateInProgress(fdm.OFF_Id, true);

                        // GetAll is called with OFF_Id and false. With an empty result the loop
                        // does nothing, and the flag set just above stays in place either way.
                        var serviceTimeGroupList = ServiceTimeGroups.GetAll(fdm.OFF_Id, false);
                        foreach (ServiceTimeGroup serviceTimeGroup in serviceTimeGroupList)
                        {
                            serviceTimeGroup.ClearPriceServiceTimes();
                        }
                        break;
                    }


                // The schedule types overlap: ColExpi flags settings and column-control settings,
                // ColCollectExpi flags the column-control settings alone, and ColAccExpi flags
                // ScheduleColumnControls, a separate list.
                case RefreshDataMessage.DataTypes.ColExpi:
                    {
                        ScheduleSettings.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        ScheduleColumnControlSettings.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                case RefreshDataMessage.DataTypes.ColAccExpi:
                    {
                        ScheduleColumnControls.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                case RefreshDataMessage.DataTypes.ColCollectExpi:
                    {
                        ScheduleColumnControlSettings.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                case RefreshDataMessage.DataTypes.InvoiceReminderTypes:
                    {
                        InvoiceReminderTypes.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                case RefreshDataMessage.DataTypes.PriceCollectionMemberCalculations:
                    {
                        PriceCollectionMemberCalculations.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                case RefreshDataMessage.DataTypes.DeliveryOptionPrices:
                    {
                        DeliveryOptionPrices.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                case RefreshDataMessage.DataTypes.PriceAddServicePrices:
                    {
                        PriceAddServicePrices.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                // PriceCollections also flags PriceListServiceTypeProducts, which has its own case
                // as well.
                case RefreshDataMessage.DataTypes.PriceCollections:
                    {
                        PriceListServiceTypeProducts.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        PriceCollections.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                case RefreshDataMessage.DataTypes.PriceWeightDimensions:
                    {
                        PriceWeightDimensions.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                case RefreshDataMessage.DataTypes.PriceCalculationPossibilities:
                    {
                        PriceCalculationPossibilities.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                // ConversationGroup flags both chat lists; ConversationGroupMember flags
                // ChatGroupMembers alone.
                case RefreshDataMessage.DataTypes.ConversationGroup:
                    {
                        ChatGroups.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        ChatGroupMembers.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                case RefreshDataMessage.DataTypes.ConversationGroupMember:
                    {
                        ChatGroupMembers.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                case RefreshDataMessage.DataTypes.MobileDeviceTypes:
                    {
                        MobileDeviceTypes.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                case RefreshDataMessage.DataTypes.MobileDataSettings:
                    {
                        MobileDataSettings.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }

                // PriceConditionsMaterialSite maps to ResourceLoans.
                case RefreshDataMessage.DataTypes.PriceConditionsMaterialSite:
                    {
                        ResourceLoans.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                case RefreshDataMessage.DataTypes.AttachmentPeriodType:
                    {
                        InvoicePeriods.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                case RefreshDataMessage.DataTypes.FileTypeCpq:
                    {
                        ExternalDataConverterFileTypes.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                // CompensationTypeResource is the third data type that flags DamageEventReasons.
                case RefreshDataMessage.DataTypes.CompensationTypeResource:
                    {
                        DamageEventReasons.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                // InvoiceExportBasicCodes maps to SupplierBillSummaryExports, distinct from the
                // SupplierBillExports list flagged further down.
                case RefreshDataMessage.DataTypes.InvoiceExportBasicCodes:
                    {
                        SupplierBillSummaryExports.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }

                // OrdAutoPlanSetting maps to AutoDispatchCostCalculationMethods.
                case RefreshDataMessage.DataTypes.OrdAutoPlanSetting:
                    {
                        AutoDispatchCostCalculationMethods.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }

                // A trip cancellation flags FerryBookingResources and FerryBookings; PpTrip flags
                // FerryBookings alone, and TransitDepartureUpdate flags FerryDepartures, which
                // neither of these two reaches.
                case RefreshDataMessage.DataTypes.PpTripCancellation:
                    {
                        FerryBookingResources.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        FerryBookings.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }

                case RefreshDataMessage.DataTypes.PpTrip:
                    {
                        FerryBookings.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                case RefreshDataMessage.DataTypes.TransitDepartureUpdate:
                    {
                        FerryDepartures.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }

                // PODPlanningSettings flags the route optimizer settings and column controls
                // together.
                case RefreshDataMessage.DataTypes.PODPlanningSettings:
                    {
                        RouteOptimizerSettings.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        RouteOptimizerColumnControls.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }

                // TariffAlertSetting maps to NotificationPreferenceSelections, a different list
                // from the NotificationPreferences flagged by CustomerEdiAgent.
                case RefreshDataMessage.DataTypes.TariffAlertSetting:
                    {
                        NotificationPreferenceSelections.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }

                case RefreshDataMessage.DataTypes.PriceListDeliveryOption:
                    {
                        PriceServiceTypeDeliveryOptions.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }

                case RefreshDataMessage.DataTypes.AccessRights:
				{
						AccessRights.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;
				}
                // StateWindow flags windows and panes together.
                case RefreshDataMessage.DataTypes.StateWindow:
                    {
                        StateWindowWindows.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        StateWindowPanes.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                case RefreshDataMessage.DataTypes.SupplierBillExports:
                    {
                        SupplierBillExports.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                // The property flagged here is named in the singular, unlike the data type it
                // handles.
                case RefreshDataMessage.DataTypes.ConsignmentTypeAutoConsignmentColumnControlSettings:
                    {
                        ConsignmentTypeAutoConsignmentColumnControlSetting.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                case RefreshDataMessage.DataTypes.DesignShipmentProperty:
                    {
                        DesignShipmentProperties.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                case RefreshDataMessage.DataTypes.DesignShipmentSetting:
                    {
                        DesignShipmentSettings.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                case RefreshDataMessage.DataTypes.ExternalDataFixedFormats:
                    {
                        ExternalDataFixedFormats.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                case RefreshDataMessage.DataTypes.ExternalDataFixedFormatTypes:
                    {
                        ExternalDataFixedFormatTypes.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                case RefreshDataMessage.DataTypes.PodEditorColumnControlSettings:
                    {
                        PodEditorColumnControlSettings.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                case RefreshDataMessage.DataTypes.ExternalDataResponseTypes:
                    {
                        ExternalDataResponseTypes.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                case RefreshDataMessage.DataTypes.SystemCpq:
                    {
                        Systems.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                case RefreshDataMessage.DataTypes.DispatchInputActions:
                    {
                        DispatchInputActions.SetCacheUpdateInProgress(fdm.OFF_Id, true);
                        break;
                    }
                // Any data type not listed falls here and nothing further happens; the Caches
                // entry, if one was found above, is then the only list flagged. A new data type
                // needs either a Caches entry or a case here, or no flag is set for it.
                default:
                    {
                        break;
                    }
            }
        }
    }
}
