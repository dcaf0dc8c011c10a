/*
 * Resets and preloads the per-office caches held as static members of Cache. ForgetCache passes
 * one office id to every entry of the Caches collection, then to a long list of named cache
 * members, and resets AddressZones through a ClearCache call that takes no argument. GetAllForAll
 * calls GetAll with the office id on a separate, longer list of named members and discards any
 * results, so its only effect is whatever each GetAll does. Neither method calls the other, and
 * both run every call in sequence on the caller's thread. The two lists are not mirror images: a
 * cache in only one list is either cleared here but never preloaded, or preloaded but cleared only
 * through Caches or its own code.
 */
using System.Collections.Concurrent;


using Cyritia.Main.GisProvider;
using Cyritia.Main.ServerProxy;

using Cyritia.Main.Common.CacheItems.ImplementationV2;

namespace Cyritia.Main.Common
{
    public partial class Cache
    {

        // Clears all caches for the given office
        public static void ForgetCache(int OFF_Id)
        {
            // Caches is enumerated first, and each entry receives the same OFF_Id. If Caches is
            // empty the loop does nothing and only the named calls below run. A cache reachable
            // only through a named member, and not through Caches, is cleared by this method only
            // if it has its own line below.
            foreach (var cache in Caches.Values) cache.ForgetCache(OFF_Id);

            // The named caches are cleared one after another with the same OFF_Id, and nothing
            // here catches exceptions. If one ForgetCache call throws, every call after it is
            // skipped. For example, a throw from PriceTypes leaves PricePriceTypes and everything
            // below it as they were.
            CurrencyRates.ForgetCache(OFF_Id);
            TollAndEmissionVehicleTypes.ForgetCache(OFF_Id);
            EmissionClasses.ForgetCache(OFF_Id);
            PriceModes.ForgetCache(OFF_Id);
            ResourceCreditingUnitTypes.ForgetCache(OFF_Id);
            ResourceCreditingStatuses.ForgetCache(OFF_Id);
            PriceTypes.ForgetCache(OFF_Id);
            PricePriceTypes.ForgetCache(OFF_Id);
            PriceExpenseTypes.ForgetCache(OFF_Id);
            // Offices is cleared in the same pass as the office-scoped data around it. The office
            // id is simply passed through, so an id with no cached entries is handed to every
            // cache all the same.
            Offices.ForgetCache(OFF_Id);
            PriceCountableUnits.ForgetCache(OFF_Id);
            HubOpeningHours.ForgetCache(OFF_Id);
            // PodTimeLimits is cleared here among the first named group, but GetAllForAll loads it
            // much earlier in its own list. The order of the two lists is independent, so moving a
            // line in one method does not require moving it in the other.
            PodTimeLimits.ForgetCache(OFF_Id);
            PriceListServiceLists.ForgetCache(OFF_Id);
            RoundingRuleSets.ForgetCache(OFF_Id);
            WeightRoundingRules.ForgetCache(OFF_Id);
            LengthRuleSets.ForgetCache(OFF_Id);
            LengthRules.ForgetCache(OFF_Id);
            // GetAllForAll has no AccessRights.GetAll call, so this cache is cleared here without
            // being preloaded there. When a cache is added, each of the two lists has to be
            // updated separately where it belongs.
            AccessRights.ForgetCache(OFF_Id);

            OfficeReports.ForgetCache(OFF_Id);
            // AddressFormatElements is another cache cleared here that GetAllForAll does not load.
            // AddressFormats and AddressCountries, further down, appear in both lists.
            AddressFormatElements.ForgetCache(OFF_Id);
            RouteRouteGroups.ForgetCache(OFF_Id);

            RouteServiceTypes.ForgetCache(OFF_Id);
            RouteStatusRules.ForgetCache(OFF_Id);
            AutoDispatchRules.ForgetCache(OFF_Id);
            AutoTrailRules.ForgetCache(OFF_Id);
            OrderTabs.ForgetCache(OFF_Id);
            OrderTabRows.ForgetCache(OFF_Id);
            OrderTabItemSettings.ForgetCache(OFF_Id);
            FormUserControls.ForgetCache(OFF_Id);

            // Only PackageColumnControls is cleared here. GetAllForAll loads both
            // PackageColumnControls and PackageColumnControlsOLD, and this method has no call for
            // the second one.
            PackageColumnControls.ForgetCache(OFF_Id);
            ContainerTypes.ForgetCache(OFF_Id);

            // DangerousGoodsColumnControlSettings is cleared here but not loaded by GetAllForAll.
            // DangerousGoodsColumnControls is loaded there but has no named call in this method.
            DangerousGoodsColumnControlSettings.ForgetCache(OFF_Id);
            PodColumnControlSettings.ForgetCache(OFF_Id);
            PodEditorColumnControls.ForgetCache(OFF_Id);
            PodEditorSettings.ForgetCache(OFF_Id);
            NotificationTypes.ForgetCache(OFF_Id);
            OrderReceptionRules.ForgetCache(OFF_Id);
            // PriceConditions is cleared here without a matching GetAll in GetAllForAll.
            PriceConditions.ForgetCache(OFF_Id);
            PriceCollectionCalculationSubItems.ForgetCache(OFF_Id);
            TimeFailureReasons.ForgetCache(OFF_Id);
            FuelExtraRates.ForgetCache(OFF_Id);
            FuelExtraRateRules.ForgetCache(OFF_Id);
            Queries.ForgetCache(OFF_Id);

            OrderAgreements.ForgetCache(OFF_Id);
            // PriceCollectionMembers is cleared between OrderAgreements and the PriceServiceTimes
            // caches. GetAllForAll skips it at the same spot.
            PriceCollectionMembers.ForgetCache(OFF_Id);
            PriceServiceTimesServiceType.ForgetCache(OFF_Id);
            PriceServiceTimesTimeGroup.ForgetCache(OFF_Id);

            PriceCollectionServiceTypes.ForgetCache(OFF_Id);
            PriceCollectionProducts.ForgetCache(OFF_Id);
            PriceServiceVehicleTypes.ForgetCache(OFF_Id);
            ResourcePricingSettings.ForgetCache(OFF_Id);
            OfficeResourcePricings.ForgetCache(OFF_Id);
            ResourcePriceServiceTypeFactors.ForgetCache(OFF_Id);
            SubcontractorDeliveryOptions.ForgetCache(OFF_Id);
            ShipmentChangeElements.ForgetCache(OFF_Id);

            ConsignmentTypes.ForgetCache(OFF_Id);
            ConsignmentGroups.ForgetCache(OFF_Id);
            ConsignmentGroupServiceTypes.ForgetCache(OFF_Id);

            CorrectionTypes.ForgetCache(OFF_Id);

            PackageScanTypes.ForgetCache(OFF_Id);
            AddressTypes.ForgetCache(OFF_Id);
            PriceItemTypes.ForgetCache(OFF_Id);
            ResourcePriceCopyModes.ForgetCache(OFF_Id);

            PriceAccountingGroups.ForgetCache(OFF_Id);
            PriceAccountingAccounts.ForgetCache(OFF_Id);

            MaterialSites.ForgetCache(OFF_Id);

            ProductGroups.ForgetCache(OFF_Id);
            MessageTypes.ForgetCache(OFF_Id);
            WorkTypes.ForgetCache(OFF_Id);

            InvoicePeriodTypes.ForgetCache(OFF_Id);
            SupplierBillPeriodTypes.ForgetCache(OFF_Id);

            AddressFormats.ForgetCache(OFF_Id);
            AddressCountries.ForgetCache(OFF_Id);

            SupplierBillIntervals.ForgetCache(OFF_Id);
            // EconomicUnit1s through EconomicUnit5s are five separate members, each cleared by its
            // own call. Clearing one does not clear the others.
            EconomicUnit1s.ForgetCache(OFF_Id);
            EconomicUnit2s.ForgetCache(OFF_Id);
            EconomicUnit3s.ForgetCache(OFF_Id);
            EconomicUnit4s.ForgetCache(OFF_Id);
            EconomicUnit5s.ForgetCache(OFF_Id);
            PriceAccountingTypes.ForgetCache(OFF_Id);
            AccountingSchemes.ForgetCache(OFF_Id);
            MobileDataSettingKeys.ForgetCache(OFF_Id);
            VehicleTypeCapacities.ForgetCache(OFF_Id);
            VehicleTypeDeliveryOptions.ForgetCache(OFF_Id);
            VehicleDeliveryOptions.ForgetCache(OFF_Id);
            VehicleCapacities.ForgetCache(OFF_Id);
            DeliveryValidNexts.ForgetCache(OFF_Id);

            ExternalDataFormats.ForgetCache(OFF_Id);
            ExternalDataServicePoints.ForgetCache(OFF_Id);
            ExternalFileExtensionTypes.ForgetCache(OFF_Id);
            ExternalDataTransports.ForgetCache(OFF_Id);
            VehicleInsulations.ForgetCache(OFF_Id);
            VehicleTempMonitorings.ForgetCache(OFF_Id);

            CostTypes.ForgetCache(OFF_Id);
            ExternalDataTextFields.ForgetCache(OFF_Id);
            InternetOrderSearchColumnControlSettings.ForgetCache(OFF_Id);
            InternetOrderElementActives.ForgetCache(OFF_Id);
            InternetOrderElements.ForgetCache(OFF_Id);
            InternetOrderSearchColumnControls.ForgetCache(OFF_Id);
            DateIntervals.ForgetCache(OFF_Id);

            ReportTypes.ForgetCache(OFF_Id);
            ReportVersions.ForgetCache(OFF_Id);
            AccountsReceivable.ForgetCache(OFF_Id);
            ExternalDataMessageTypes.ForgetCache(OFF_Id);

            CheckDigitCalculations.ForgetCache(OFF_Id);
            SalaryAgreements.ForgetCache(OFF_Id);
            AccountingRules.ForgetCache(OFF_Id);
            AccountingRuleTargets.ForgetCache(OFF_Id);
            FreeTextMessageGroups.ForgetCache(OFF_Id);
            // FreeTextMessageGroupResources is cleared here, while GetAllForAll loads only
            // FreeTextMessageGroups.
            FreeTextMessageGroupResources.ForgetCache(OFF_Id);
            PriceItemColumnControlSettings.ForgetCache(OFF_Id);
            OrderCheckColumnControls.ForgetCache(OFF_Id);
            // OrderCheckColumnControls and its Order, Consolidation, PriceItemCost, Consignment
            // and Shipment variants are distinct members. Each must be listed to be cleared.
            OrderCheckColumnControlsOrder.ForgetCache(OFF_Id);
            OrderCheckColumnControlsConsolidation.ForgetCache(OFF_Id);
            OrderCheckColumnControlsPriceItemCost.ForgetCache(OFF_Id);
            OrderCheckColumnControlsConsignment.ForgetCache(OFF_Id);
            OrderCheckColumnControlsShipment.ForgetCache(OFF_Id);
            OrderCheckSettingSearches.ForgetCache(OFF_Id);
            CurrencyExtraRates.ForgetCache(OFF_Id);
            CurrencyExtraRateRules.ForgetCache(OFF_Id);
            TripCostGroups.ForgetCache(OFF_Id);
            TripStatuses.ForgetCache(OFF_Id);
            ZipCodeSearchOptions.ForgetCache(OFF_Id);
            TariffCollections.ForgetCache(OFF_Id);
            RuralDistricts.ForgetCache(OFF_Id);
            RuralDistrictZipCodes.ForgetCache(OFF_Id);
            PriceZoneZipCodes.ForgetCache(OFF_Id);
            GeoZoneZipCodes.ForgetCache(OFF_Id);
            Tariffs.ForgetCache(OFF_Id);
            TariffZoneCombinations.ForgetCache(OFF_Id);
            OrderCheckSettings.ForgetCache(OFF_Id);
            OrderCheckColumnControlSettings.ForgetCache(OFF_Id);
            PriceDistanceSummarisings.ForgetCache(OFF_Id);
            PriceTimeSummarisings.ForgetCache(OFF_Id);
            OrderCheckAutoConsolidationColumnControlSettings.ForgetCache(OFF_Id);

            WorkingSessionBreaks.ForgetCache(OFF_Id);
            WorkingSessions.ForgetCache(OFF_Id);
            InvoiceExports.ForgetCache(OFF_Id);
            InvoiceAttachmentMethods.ForgetCache(OFF_Id);
            TerminalPrintingPlaces.ForgetCache(OFF_Id);
            WebLogonTimeGroups.ForgetCache(OFF_Id);
            ScheduleSettings.ForgetCache(OFF_Id);
            ScheduleColumnControls.ForgetCache(OFF_Id);
            ScheduleColumnControlSettings.ForgetCache(OFF_Id);
            ServiceTimeServiceTypes.ForgetCache(OFF_Id);
            SupplierBillExports.ForgetCache(OFF_Id);

            InvoiceReminderTypes.ForgetCache(OFF_Id);
            PriceCollectionMemberCalculations.ForgetCache(OFF_Id);
            DeliveryOptionPrices.ForgetCache(OFF_Id);
            PriceAddServicePrices.ForgetCache(OFF_Id);
            PriceListServiceTypeProducts.ForgetCache(OFF_Id);
            PriceWeightDimensions.ForgetCache(OFF_Id);
            PriceCalculationPossibilities.ForgetCache(OFF_Id);
            ChatGroups.ForgetCache(OFF_Id);
            ChatGroupMembers.ForgetCache(OFF_Id);
            MobileDeviceTypes.ForgetCache(OFF_Id);
            MobileDataSettings.ForgetCache(OFF_Id);
            ResourceLoans.ForgetCache(OFF_Id);
            ExternalDataConverterFileTypes.ForgetCache(OFF_Id);
            SupplierBillSummaryExports.ForgetCache(OFF_Id);
            // The four ferry caches are cleared together here. GetAllForAll loads them in a
            // different order and places FerryBookingStatuses further away, which is acceptable
            // because neither method relies on the other's ordering.
            FerryBookingResources.ForgetCache(OFF_Id);
            FerryDepartures.ForgetCache(OFF_Id);
            FerryBookings.ForgetCache(OFF_Id);
            FerryBookingStatuses.ForgetCache(OFF_Id);

            // AddressZones is reset through ClearCache, which takes no argument, so OFF_Id plays
            // no part in this call. The same call is made whatever office is passed, and
            // GetAllForAll has no matching load for AddressZones.
            AddressZones.ClearCache();

            // The route optimizer caches close the method with ExternalDataResponseTypes.
            // RouteOptimizerColumnControlSettings is cleared here, but GetAllForAll loads only
            // RouteOptimizerColumnControls and RouteOptimizerSettings.
            RouteOptimizerSettings.ForgetCache(OFF_Id);
            RouteOptimizerColumnControls.ForgetCache(OFF_Id);
            RouteOptimizerColumnControlSettings.ForgetCache(OFF_Id);
            ExternalDataResponseTypes.ForgetCache(OFF_Id);

        }

        // Loads all cached data for the given office
        public static void GetAllForAll(int OFF_Id)
        {

           // Each GetAll is called only for its effect, and any value it returns is dropped. The
           // calls run synchronously in the listed order, so the total time is the sum of all
           // loads. Nothing catches exceptions here, so a throw from Customers.GetAll, for
           // example, happens after Accounts has been called and stops CustomerOpeningHours and
           // everything below it.
           Accounts.GetAll(OFF_Id);
           Customers.GetAll(OFF_Id);
           CustomerOpeningHours.GetAll(OFF_Id);
           CustomerPriceListAccesses.GetAll(OFF_Id);
           CustomerProjects.GetAll(OFF_Id);
           CustomerReferences.GetAll(OFF_Id);
           ProjectNumbers.GetAll(OFF_Id);
           NotificationPreferences.GetAll(OFF_Id);
           ObjectSchedules.GetAll(OFF_Id);
           ObjectScheduleBreaks.GetAll(OFF_Id);
           // Routes, Vehicles, Employees, Subcontractors and Hubs are loaded in this opening
           // block. Like most caches down to about PriceListServiceTypes, they have no named
           // ForgetCache line, so ForgetCache reaches them only if they belong to Caches.
           Routes.GetAll(OFF_Id);
           Vehicles.GetAll(OFF_Id);
           Employees.GetAll(OFF_Id);
           Subcontractors.GetAll(OFF_Id);
           Hubs.GetAll(OFF_Id);
           Containers.GetAll(OFF_Id);
           InvoiceNumberOrders.GetAll(OFF_Id);
           InvoicingModes.GetAll(OFF_Id);
           MasterResourceTypes.GetAll(OFF_Id);
           OCRNumberTypes.GetAll(OFF_Id);
           AddressChainTimeSettings.GetAll(OFF_Id);
           CommissionAccountingTypes.GetAll(OFF_Id);
           ActiveDevices.GetAll(OFF_Id);
           OrderSettings.GetAll(OFF_Id);
           FormControls.GetAll(OFF_Id);
           PodSettings.GetAll(OFF_Id);
           BillAdditionImports.GetAll(OFF_Id);
           PodColumnControls.GetAll(OFF_Id);
           Reports.GetAll(OFF_Id);
           PriceItemSettings.GetAll(OFF_Id);
           PriceItemColumnControls.GetAll(OFF_Id);
           PackageSettings.GetAll(OFF_Id);
           DangerousGoodsSettings.GetAll(OFF_Id);
           DangerousGoodsColumnControls.GetAll(OFF_Id);
           // Regions and ServiceTypes load here, in the same block as ApplicationUsers and Trails.
           // None of these has a named line in ForgetCache.
           Regions.GetAll(OFF_Id);
           ServiceTypes.GetAll(OFF_Id);
           ApplicationUsers.GetAll(OFF_Id);
           Trails.GetAll(OFF_Id);
           Payers.GetAll(OFF_Id);
           DeliveryOptions.GetAll(OFF_Id);
           QuerySets.GetAll(OFF_Id);
           AccountingProjects.GetAll(OFF_Id);
           DamageReasons.GetAll(OFF_Id);
           DamageTypeEvents.GetAll(OFF_Id);
           DamageEvents.GetAll(OFF_Id);
           DamageTypes.GetAll(OFF_Id);
           Holidays.GetAll(OFF_Id);
           GisProviders.GetAll(OFF_Id);
           RouteGroups.GetAll(OFF_Id);
           PriceVehicleTypes.GetAll(OFF_Id);
           Countries.GetAll(OFF_Id);
           ServiceLists.GetAll(OFF_Id);
           // PriceLists, CustomerPriceLists and ResourcePriceLists are separate members with
           // separate GetAll calls. Loading one does not load the others.
           PriceLists.GetAll(OFF_Id);
           CustomerPriceLists.GetAll(OFF_Id);
           ResourcePriceLists.GetAll(OFF_Id);
           PodTypes.GetAll(OFF_Id);
           SubPodTypes.GetAll(OFF_Id);
           MainPodTypes.GetAll(OFF_Id);
           PriceCollectionCalculations.GetAll(OFF_Id);
           Currencies.GetAll(OFF_Id);
           PriceZones.GetAll(OFF_Id);
           DeliveryInvoiceStatuses.GetAll(OFF_Id);
           DeliveryCreateTypes.GetAll(OFF_Id);
           CapacityTypes.GetAll(OFF_Id);
           LooseItemTypes.GetAll(OFF_Id);
           BankAccounts.GetAll(OFF_Id);
           TaxRates.GetAll(OFF_Id);
           CorrectionCommentTypes.GetAll(OFF_Id);
           Products.GetAll(OFF_Id);
           GeoZones.GetAll(OFF_Id);
           FileStorageFileTypes.GetAll(OFF_Id);
           PriceCollections.GetAll(OFF_Id);
           OrderConsolidationTypes.GetAll(OFF_Id);
           PriceZoneGeoZones.GetAll(OFF_Id);
           // PriceListServiceLists is one of the few caches in this early block that ForgetCache
           // also clears by name. There it sits among the first named calls.
           PriceListServiceLists.GetAll(OFF_Id);
           PriceListServiceTypes.GetAll(OFF_Id);
           CustomerDeliveryOptions.GetAll(OFF_Id);
           DriverMessageStatuses.GetAll(OFF_Id);
           PriceAddServiceTypes.GetAll(OFF_Id);
           ShipmentSyncStatuses.GetAll(OFF_Id);
           ShipmentTypes.GetAll(OFF_Id);
           Statuses.GetAll(OFF_Id);
           VehicleTypes.GetAll(OFF_Id);
           ZoneDirectionCodes.GetAll(OFF_Id);
           GeoZoneCollections.GetAll(OFF_Id);
           PriceZoneCollections.GetAll(OFF_Id);
           // PodTimeLimits loads here, in the middle of the list, while ForgetCache clears it near
           // its top. Moving either line does not affect the other method.
           PodTimeLimits.GetAll(OFF_Id);
           ReportObjects.GetAll(OFF_Id);
           StateWindowSettings.GetAll(OFF_Id);
           StateWindowFilters.GetAll(OFF_Id);
           StateWindowColumns.GetAll(OFF_Id);
           AddressPositionAccuracies.GetAll(OFF_Id);
           DeliveryLifeCycles.GetAll(OFF_Id);
           DeliveryStatusInformations.GetAll(OFF_Id);
           ExternalDataTransfers.GetAll(OFF_Id);
           UserOfficeSettings.GetAll(OFF_Id);
           // EconomicUnit1s through EconomicUnit5s load as five independent calls, matching the
           // five separate ForgetCache lines.
           EconomicUnit1s.GetAll(OFF_Id);
           EconomicUnit2s.GetAll(OFF_Id);
           EconomicUnit3s.GetAll(OFF_Id);
           EconomicUnit4s.GetAll(OFF_Id);
           EconomicUnit5s.GetAll(OFF_Id);
           Forms.GetAll(OFF_Id);
           Banks.GetAll(OFF_Id);
           CustomerCategories.GetAll(OFF_Id);
           InterCompanyCodes.GetAll(OFF_Id);
           MessageGroups.GetAll(OFF_Id);
           CustomerCostPools.GetAll(OFF_Id);
           CustomerStatisticalGroups.GetAll(OFF_Id);
           WeightCalculations.GetAll(OFF_Id);
           ServiceTimeGroups.GetAll(OFF_Id);
           PackageIdCalculations.GetAll(OFF_Id);
           PackageIdExtensions.GetAll(OFF_Id);
           FuelExtraGroups.GetAll(OFF_Id);
           CurrencyExtraGroups.GetAll(OFF_Id);
           RouteTypes.GetAll(OFF_Id);
           InvoiceAdminFeeGroups.GetAll(OFF_Id);
           InvoicePaymentConditions.GetAll(OFF_Id);
           InvoiceInterestRates.GetAll(OFF_Id);
           CustomerInvoiceIntervals.GetAll(OFF_Id);
           InvoiceTemplateSchemes.GetAll(OFF_Id);
           InvoiceTypes.GetAll(OFF_Id);
           InvoiceExportCollectionSettings.GetAll(OFF_Id);
           Suppliers.GetAll(OFF_Id);
           // CompactCustomers and MainCustomers are loaded by their own calls, far from Customers
           // at the top. Each member needs its own line to be preloaded.
           CompactCustomers.GetAll(OFF_Id);
           MainCustomers.GetAll(OFF_Id);
           AccountsReceivableGroups.GetAll(OFF_Id);
           InternetOrderSettings.GetAll(OFF_Id);
           WebStyleSheets.GetAll(OFF_Id);
           Images.GetAll(OFF_Id);
           PriceRoundingTypes.GetAll(OFF_Id);
           AddressSettings.GetAll(OFF_Id);
           ResourcePriceAccesses.GetAll(OFF_Id);
           SupplierBillExportCollectionSettings.GetAll(OFF_Id);
           // SupplierBillExports and, further down, InvoiceExports load in this middle block,
           // while ForgetCache clears them much later in its own sequence. They therefore do not
           // appear again in the block below that mirrors ForgetCache.
           SupplierBillExports.GetAll(OFF_Id);
           BillAdditionTypes.GetAll(OFF_Id);
           ConsignmentCostSplits.GetAll(OFF_Id);
           PaymentImporters.GetAll(OFF_Id);
           PaymentImports.GetAll(OFF_Id);
           InvoiceNumberSeries.GetAll(OFF_Id);
           BillAdditionImportFormats.GetAll(OFF_Id);
           MaterialSitePriceCollectionCalculations.GetAll(OFF_Id);
           SalesLedgerExportTransforms.GetAll(OFF_Id);
           OrderReceptionRules.GetAll(OFF_Id);
           // PackageColumnControls loads here, and PackageColumnControlSettings follows it.
           // PackageColumnControlsOLD is loaded separately at the slot where ForgetCache clears
           // PackageColumnControls.
           PackageColumnControls.GetAll(OFF_Id);
           PackageColumnControlSettings.GetAll(OFF_Id);
           SupplierBillIntervals.GetAll(OFF_Id);
           SupplierBillPeriodTypes.GetAll(OFF_Id);
           InvoiceExportMethods.GetAll(OFF_Id);
           SupplierBillExportTypes.GetAll(OFF_Id);
           PaymentOccasions.GetAll(OFF_Id);
           InvoiceItems.GetAll(OFF_Id);
           SupplierBillPeriods.GetAll(OFF_Id);
           EmployeeProgressiveTaxes.GetAll(OFF_Id);
           InvoiceExports.GetAll(OFF_Id);
           NotificationStatuses.GetAll(OFF_Id);
           Terminologies.GetAll(OFF_Id);
           BinaryDataPrograms.GetAll(OFF_Id);
           PodTypeSpawns.GetAll(OFF_Id);
           PodTypeSpawnPackageCopyModes.GetAll(OFF_Id);
           PodTypeSpawnTypes.GetAll(OFF_Id);
           RoutingAttributes.GetAll(OFF_Id);
           RouteOptimizerColumnControls.GetAll(OFF_Id);
           RouteOptimizerSettings.GetAll(OFF_Id);
           CustomerImportSettings.GetAll(OFF_Id);
           PriceDiscounts.GetAll(OFF_Id);
           ColorTypes.GetAll(OFF_Id);
           // The ferry caches load as FerryBookings, FerryDepartures and FerryBookingResources,
           // with FerryBookingStatuses after HomeDeliverySettings and StateWindowWindows. This
           // order differs from the one in ForgetCache.
           FerryBookings.GetAll(OFF_Id);
           FerryDepartures.GetAll(OFF_Id);
           FerryBookingResources.GetAll(OFF_Id);
           HomeDeliverySettings.GetAll(OFF_Id);
           StateWindowWindows.GetAll(OFF_Id);
           FerryBookingStatuses.GetAll(OFF_Id);
           StateWindowPanes.GetAll(OFF_Id);
             OrderCheckSettingSearches.GetAll(OFF_Id);
        OrderServiceTypes.GetAll(OFF_Id);
        OrderTabItems.GetAll(OFF_Id);
        TimeTypes.GetAll(OFF_Id);
        CustomerExportSettings.GetAll(OFF_Id);
        // From CurrencyRates on, the list largely follows the order of the named calls in
        // ForgetCache, starting from the same first entry. Caches already loaded above, such as
        // PodTimeLimits and PriceListServiceLists, are left out of this stretch.
        CurrencyRates.GetAll(OFF_Id);
        TollAndEmissionVehicleTypes.GetAll(OFF_Id);
        EmissionClasses.GetAll(OFF_Id);
        PriceModes.GetAll(OFF_Id);
        ResourceCreditingUnitTypes.GetAll(OFF_Id);
        ResourceCreditingStatuses.GetAll(OFF_Id);
        PriceTypes.GetAll(OFF_Id);
        PricePriceTypes.GetAll(OFF_Id);
        PriceExpenseTypes.GetAll(OFF_Id);
        Offices.GetAll(OFF_Id);
        PriceCountableUnits.GetAll(OFF_Id);
        HubOpeningHours.GetAll(OFF_Id);
        RoundingRuleSets.GetAll(OFF_Id);
        WeightRoundingRules.GetAll(OFF_Id);
        LengthRuleSets.GetAll(OFF_Id);
        LengthRules.GetAll(OFF_Id);
        OfficeReports.GetAll(OFF_Id);
        RouteRouteGroups.GetAll(OFF_Id);
        RouteServiceTypes.GetAll(OFF_Id);
        RouteStatusRules.GetAll(OFF_Id);
        AutoDispatchRules.GetAll(OFF_Id);
        AutoTrailRules.GetAll(OFF_Id);
        OrderTabs.GetAll(OFF_Id);
        OrderTabRows.GetAll(OFF_Id);
        OrderTabItemSettings.GetAll(OFF_Id);
        FormUserControls.GetAll(OFF_Id);
        // PackageColumnControlsOLD is loaded but has no ForgetCache line, so ForgetCache reaches
        // it only if it belongs to Caches.
        PackageColumnControlsOLD.GetAll(OFF_Id);
        ContainerTypes.GetAll(OFF_Id);
        PodColumnControlSettings.GetAll(OFF_Id);
        PodEditorColumnControls.GetAll(OFF_Id);
        PodEditorSettings.GetAll(OFF_Id);
        // PodEditorColumnControlSettings is loaded here, but ForgetCache has no named call for it.
        PodEditorColumnControlSettings.GetAll(OFF_Id);
        NotificationTypes.GetAll(OFF_Id);
        TimeFailureReasons.GetAll(OFF_Id);
        FuelExtraRates.GetAll(OFF_Id);
        FuelExtraRateRules.GetAll(OFF_Id);
        Queries.GetAll(OFF_Id);
        OrderAgreements.GetAll(OFF_Id);
     
        // PriceCollectionMembers, which ForgetCache clears between OrderAgreements and
        // PriceServiceTimesServiceType, has no GetAll call at this point.
        PriceServiceTimesServiceType.GetAll(OFF_Id);
        PriceServiceTimesTimeGroup.GetAll(OFF_Id);
        PriceCollectionServiceTypes.GetAll(OFF_Id);
        PriceCollectionProducts.GetAll(OFF_Id);
        PriceServiceVehicleTypes.GetAll(OFF_Id);
 
        ResourcePricingSettings.GetAll(OFF_Id);
        OfficeResourcePricings.GetAll(OFF_Id);
        ResourcePriceServiceTypeFactors.GetAll(OFF_Id);
        SubcontractorDeliveryOptions.GetAll(OFF_Id);
        ShipmentChangeElements.GetAll(OFF_Id);
        ConsignmentTypes.GetAll(OFF_Id);
        ConsignmentGroups.GetAll(OFF_Id);
         ConsignmentGroupServiceTypes.GetAll(OFF_Id);
        CorrectionTypes.GetAll(OFF_Id);
        PackageScanTypes.GetAll(OFF_Id);
        AddressTypes.GetAll(OFF_Id);
        PriceItemTypes.GetAll(OFF_Id);
        ResourcePriceCopyModes.GetAll(OFF_Id);
        PriceAccountingGroups.GetAll(OFF_Id);
        PriceAccountingAccounts.GetAll(OFF_Id);
        MaterialSites.GetAll(OFF_Id);
                  ProductGroups.GetAll(OFF_Id);
                  MessageTypes.GetAll(OFF_Id);
                  WorkTypes.GetAll(OFF_Id);
                  InvoicePeriodTypes.GetAll(OFF_Id);
                    AddressFormats.GetAll(OFF_Id);
                    AddressCountries.GetAll(OFF_Id);
                   PriceAccountingTypes.GetAll(OFF_Id);
                    AccountingSchemes.GetAll(OFF_Id);
                    MobileDataSettingKeys.GetAll(OFF_Id);
                      VehicleTypeCapacities.GetAll(OFF_Id);
                      VehicleTypeDeliveryOptions.GetAll(OFF_Id);
                      VehicleDeliveryOptions.GetAll(OFF_Id);
                      VehicleCapacities.GetAll(OFF_Id);
                      DeliveryValidNexts.GetAll(OFF_Id);
                      ExternalDataFormats.GetAll(OFF_Id);
                      // ExternalDataFixedFormats and ExternalDataFixedFormatTypes load here, but
                      // ForgetCache has no named line for either of them.
                      ExternalDataFixedFormats.GetAll(OFF_Id);
                      ExternalDataFixedFormatTypes.GetAll(OFF_Id);
                      ExternalDataServicePoints.GetAll(OFF_Id);
                      ExternalFileExtensionTypes.GetAll(OFF_Id);
                      ExternalDataTransports.GetAll(OFF_Id);
                      VehicleInsulations.GetAll(OFF_Id);
                      VehicleTempMonitorings.GetAll(OFF_Id);
                      CostTypes.GetAll(OFF_Id);
                      ExternalDataTextFields.GetAll(OFF_Id);
                      InternetOrderSearchColumnControlSettings.GetAll(OFF_Id);
                      InternetOrderElementActives.GetAll(OFF_Id);
                      InternetOrderElements.GetAll(OFF_Id);
                      // InternetOrderSearchColumnControls, which ForgetCache clears next to
                      // InternetOrderElements, is not loaded here. DateIntervals comes straight
                      // after the element caches.
                      DateIntervals.GetAll(OFF_Id);
                      ReportTypes.GetAll(OFF_Id);
                      ReportVersions.GetAll(OFF_Id);
                      AccountsReceivable.GetAll(OFF_Id);
                      // ExternalDataConverterFileTypes loads here, next to
                      // ExternalDataMessageTypes, while ForgetCache clears it much later near the
                      // ferry caches.
                      ExternalDataConverterFileTypes.GetAll(OFF_Id);
                      ExternalDataMessageTypes.GetAll(OFF_Id);
                      CheckDigitCalculations.GetAll(OFF_Id);
                      SalaryAgreements.GetAll(OFF_Id);
                      AccountingRules.GetAll(OFF_Id);
                      AccountingRuleTargets.GetAll(OFF_Id);
                      // Only FreeTextMessageGroups loads, while ForgetCache also clears
                      // FreeTextMessageGroupResources.
                      FreeTextMessageGroups.GetAll(OFF_Id);
                      PriceItemColumnControlSettings.GetAll(OFF_Id);
                      OrderCheckColumnControls.GetAll(OFF_Id);
                      OrderCheckColumnControlsOrder.GetAll(OFF_Id);
                      OrderCheckColumnControlsConsolidation.GetAll(OFF_Id);
                      OrderCheckColumnControlsPriceItemCost.GetAll(OFF_Id);
                      OrderCheckColumnControlsConsignment.GetAll(OFF_Id);
                      OrderCheckColumnControlsShipment.GetAll(OFF_Id);
                      CurrencyExtraRates.GetAll(OFF_Id);
                      CurrencyExtraRateRules.GetAll(OFF_Id);
                      TripCostGroups.GetAll(OFF_Id);
                      TripStatuses.GetAll(OFF_Id);
                      ZipCodeSearchOptions.GetAll(OFF_Id);
                      TariffCollections.GetAll(OFF_Id);
                      RuralDistricts.GetAll(OFF_Id);
                      RuralDistrictZipCodes.GetAll(OFF_Id);
                      PriceZoneZipCodes.GetAll(OFF_Id);
                      GeoZoneZipCodes.GetAll(OFF_Id);
                     Tariffs.GetAll(OFF_Id);
                      TariffZoneCombinations.GetAll(OFF_Id);
                      OrderCheckSettings.GetAll(OFF_Id);
                      OrderCheckColumnControlSettings.GetAll(OFF_Id);
                      PriceDistanceSummarisings.GetAll(OFF_Id);
                      PriceTimeSummarisings.GetAll(OFF_Id);
                      OrderCheckAutoConsolidationColumnControlSettings.GetAll(OFF_Id);
                      WorkingSessionBreaks.GetAll(OFF_Id);
                      WorkingSessions.GetAll(OFF_Id);
 
                      // InvoiceExports is not repeated between WorkingSessions and
                      // InvoiceAttachmentMethods, because it was already loaded in the middle
                      // block above.
                      InvoiceAttachmentMethods.GetAll(OFF_Id);
                      TerminalPrintingPlaces.GetAll(OFF_Id);
                      WebLogonTimeGroups.GetAll(OFF_Id);
                      ScheduleSettings.GetAll(OFF_Id);
                      ScheduleColumnControls.GetAll(OFF_Id);
                      ScheduleColumnControlSettings.GetAll(OFF_Id);
                      ServiceTimeServiceTypes.GetAll(OFF_Id);
 
                      InvoiceReminderTypes.GetAll(OFF_Id);
                      PriceCollectionMemberCalculations.GetAll(OFF_Id);
                      DeliveryOptionPrices.GetAll(OFF_Id);
                      PriceAddServicePrices.GetAll(OFF_Id);
                      PriceListServiceTypeProducts.GetAll(OFF_Id);
                      PriceWeightDimensions.GetAll(OFF_Id);
                      PriceCalculationPossibilities.GetAll(OFF_Id);
                      ChatGroups.GetAll(OFF_Id);
                      ChatGroupMembers.GetAll(OFF_Id);
                      MobileDeviceTypes.GetAll(OFF_Id);
                      MobileDataSettings.GetAll(OFF_Id);
                      ResourceLoans.GetAll(OFF_Id);
                      // InvoicePeriods, PaymentImportFormats, DamageEventReasons,
                      // AutoDispatchCostCalculationMethods and NotificationReceivers appear only
                      // in this method. ForgetCache clears them only if they belong to Caches.
                      InvoicePeriods.GetAll(OFF_Id);
                      PaymentImportFormats.GetAll(OFF_Id);
                      DamageEventReasons.GetAll(OFF_Id);
                      SupplierBillSummaryExports.GetAll(OFF_Id);
                      AutoDispatchCostCalculationMethods.GetAll(OFF_Id);
                      ExternalDataResponseTypes.GetAll(OFF_Id);
                      // NotificationReceivers is the last call. The method returns normally only
                      // if every GetAll above completed without throwing.
                      NotificationReceivers.GetAll(OFF_Id);
        }
    }
}
