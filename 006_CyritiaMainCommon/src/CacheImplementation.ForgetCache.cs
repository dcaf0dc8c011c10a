/*
 * Drops cached data for one OFF_Id and offers two helpers that work through the same caches.
 * ForgetCache first walks the lists held in Caches through the ICacheItemList interface. It then
 * calls ForgetCache with the same id on a long run of separately named cache properties, so caches
 * held only as properties are reached too. LoadItem does not touch the caches itself; it packs its
 * arguments into a RefreshDataMessage and hands it to RefreshAndReloadCacheLocally.
 * GetQueriesForQuerySet reads two cached lists, the query-set links and the queries, and joins
 * them in memory.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using System.Collections.Concurrent;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Common.CacheItems.DataItems;
using Query = Cyritia.Main.Common.CacheItems.SelectableItems.Query;
using AsyncAwaitBestPractices.MVVM;

namespace Cyritia.Main.Common
{
    public partial class CacheImplementation : ICache
    {
        /// <summary>
        /// Returns nothing and loads nothing. It only passes OFF_Id on to each cache's own
        /// ForgetCache, in the order written, so a caller that needs the data again has to load it
        /// separately.
        /// </summary>
        public void ForgetCache(int OFF_Id)
        {
            // The lists in Caches are handled first, as one group. A list added to Caches is
            // therefore covered by this loop without editing this method.
            foreach (ICacheItemList list in Caches.Values)
            {
                list.ForgetCache(OFF_Id);
            }
            // The named caches below are called one by one. A cache held only as a property and
            // not in Caches needs its own line here, or this method leaves it untouched.
            CurrencyRates.ForgetCache(OFF_Id);
            TollAndEmissionVehicleTypes.ForgetCache(OFF_Id);
            EmissionClasses.ForgetCache(OFF_Id);
            PriceModes.ForgetCache(OFF_Id);
            ResourceCreditingUnitTypes.ForgetCache(OFF_Id);
            ResourceCreditingStatuses.ForgetCache(OFF_Id);
            PriceTypes.ForgetCache(OFF_Id);
            PricePriceTypes.ForgetCache(OFF_Id);
            PriceExpenseTypes.ForgetCache(OFF_Id);
            Offices.ForgetCache(OFF_Id);
            PriceCountableUnits.ForgetCache(OFF_Id);
            HubOpeningHours.ForgetCache(OFF_Id);
            PodTimeLimits.ForgetCache(OFF_Id);
            RoundingRuleSets.ForgetCache(OFF_Id);
            WeightRoundingRules.ForgetCache(OFF_Id);
            LengthRuleSets.ForgetCache(OFF_Id);
            LengthRules.ForgetCache(OFF_Id);
            AccessRights.ForgetCache(OFF_Id);
            OfficeReports.ForgetCache(OFF_Id);
            AddressFormatElements.ForgetCache(OFF_Id);
            RouteRouteGroups.ForgetCache(OFF_Id);
            RouteServiceTypes.ForgetCache(OFF_Id);
            RouteStatusRules.ForgetCache(OFF_Id);
            AutoTrailRules.ForgetCache(OFF_Id);
            OrderTabs.ForgetCache(OFF_Id);
            OrderTabRows.ForgetCache(OFF_Id);
            OrderTabItemSettings.ForgetCache(OFF_Id);
            FormUserControls.ForgetCache(OFF_Id);
            PackageColumnControls.ForgetCache(OFF_Id);
            ContainerTypes.ForgetCache(OFF_Id);
            DangerousGoodsColumnControlSettings.ForgetCache(OFF_Id);
            PodColumnControlSettings.ForgetCache(OFF_Id);
            PodEditorColumnControls.ForgetCache(OFF_Id);
            PodEditorSettings.ForgetCache(OFF_Id);
            NotificationTypes.ForgetCache(OFF_Id);
            OrderReceptionRules.ForgetCache(OFF_Id);
            PriceConditions.ForgetCache(OFF_Id);
            PriceCollectionCalculationSubItems.ForgetCache(OFF_Id);
            TimeFailureReasons.ForgetCache(OFF_Id);
            FuelExtraGroups.ForgetCache(OFF_Id);
            FuelExtraRates.ForgetCache(OFF_Id);
            FuelExtraRateRules.ForgetCache(OFF_Id);
            QuerySetQueries.ForgetCache(OFF_Id);
            OrderAgreements.ForgetCache(OFF_Id);
            PriceServiceVehicleTypes.ForgetCache(OFF_Id);
            PriceServiceAddServices.ForgetCache(OFF_Id);
            ResourcePricingSettings.ForgetCache(OFF_Id);
            OfficeResourcePricings.ForgetCache(OFF_Id);
            ResourcePriceServiceTypeFactors.ForgetCache(OFF_Id);
            SubcontractorDeliveryOptions.ForgetCache(OFF_Id);
            ShipmentChangeElements.ForgetCache(OFF_Id);
            ConsignmentTypes.ForgetCache(OFF_Id);
            CorrectionTypes.ForgetCache(OFF_Id);
            PackageScanTypes.ForgetCache(OFF_Id);
            AddressTypes.ForgetCache(OFF_Id);
            PriceItemTypes.ForgetCache(OFF_Id);
            ResourcePriceCopyModes.ForgetCache(OFF_Id);

            // Each call in these groups gets the same OFF_Id, and no call uses anything returned
            // by another, so the blank lines between groups carry no meaning for the code.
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
            FreeTextMessageGroupResources.ForgetCache(OFF_Id);
            PriceItemColumnControlSettings.ForgetCache(OFF_Id);
            OrderCheckColumnControls.ForgetCache(OFF_Id);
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
            ConsignmentTypeAutoConsignmentColumnControlSetting.ForgetCache(OFF_Id);
            WorkingSessionBreaks.ForgetCache(OFF_Id);
            WorkingSessions.ForgetCache(OFF_Id);
            //Invoice
            InvoiceExports.ForgetCache(OFF_Id);
            InvoiceAttachmentMethods.ForgetCache(OFF_Id);
            TerminalPrintingPlaces.ForgetCache(OFF_Id);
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
            FerryBookingResources.ForgetCache(OFF_Id);
            FerryDepartures.ForgetCache(OFF_Id);
            FerryBookings.ForgetCache(OFF_Id);
            FerryBookingStatuses.ForgetCache(OFF_Id);
            // AddressZones is the only cache in this method reached through ClearCache, and that
            // call is passed no OFF_Id. What it drops therefore cannot depend on the id given to
            // this method.
            AddressZones.ClearCache();
            RouteOptimizerSettings.ForgetCache(OFF_Id);
            RouteOptimizerColumnControls.ForgetCache(OFF_Id);
            RouteOptimizerColumnControlSettings.ForgetCache(OFF_Id);
            ExternalDataResponseTypes.ForgetCache(OFF_Id);
        }
        /// <summary>
        /// Reloads a single item by building a RefreshDataMessage from OFF_Id, the id and the data
        /// type, and passing it to RefreshAndReloadCacheLocally, the same method that takes such
        /// messages. Nothing is returned to the caller.
        /// </summary>
        public void LoadItem(RefreshDataMessage.DataTypes datatype, int OFF_Id, int id)
        {
            // The remaining constructor arguments are fixed at 0, false and false for every call
            // made from here.
            RefreshAndReloadCacheLocally(new RefreshDataMessage(OFF_Id, id, 0, datatype, false, false));
        }


        /// <summary>
        /// Returns the queries linked to one query set by matching each cached query's QUE_Id
        /// against the QSQ_QUE_Id of the set's QuerySetQueries rows. The result follows the order
        /// of Queries.GetAll, not the order of the links. A query linked twice appears twice, and a
        /// link whose QSQ_QUE_Id has no matching query is dropped.
        /// </summary>
        public List<Query> GetQueriesForQuerySet(int OFF_Id, int QUS_Id)
        {
            // A QUS_Id of 0 yields a new empty list at once, without reading either cache.
            if (QUS_Id == 0) return new List<Query>();
            var qsqList = QuerySetQueries.GetAll(OFF_Id, QUS_Id);
            // All queries for OFF_Id are read, not only the linked ones; the join below does the
            // filtering. Example: queries with QUE_Id 1, 2 and 3 and links pointing to 3 and 1
            // give the queries 1 and 3, in that order.
            List<Query> queryList = Queries.GetAll(OFF_Id);
            // Join keeps only the query side of each matched pair and drops the link rows; ToList
            // copies the matches into a new list.
            var queries = queryList.Join(qsqList, q => q.QUE_Id, qs => qs.QSQ_QUE_Id,
                (q, qs) => q).ToList();
            return queries;
        }
    }
}
