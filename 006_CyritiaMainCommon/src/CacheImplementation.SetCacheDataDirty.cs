/*
 * Marks cached reference data stale when a RefreshDataMessage arrives, so that later reads of that
 * data no longer use the old entries. SetCacheDataDirty first looks up the message's DataType in
 * the shared Caches dictionary. If an entry is found, it marks that entry with the message's
 * office id, record id, parent id and delete flag. A message flagged Shallow stops at that point.
 * Otherwise a switch on DataType marks the other caches tied to the changed data, mostly through
 * the same SetDataDirtyInternallyInCache call with different argument slots, while a few cases
 * clear caches outright or reset objects the caches hold.
 */
using Cyritia.Main.Common.CacheItems;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.GisProvider;
using Cyritia.Main.FileStorage.Retriever.Core;
using Cyritia.Main.Model;
using Cyritia.Main.Message.Server.Library;
using Cyritia.Main.Server;
using Cyritia.Main.ServerProxy;

namespace Cyritia.Main.Common;

public partial class CacheImplementation : ICache
{
    /// <summary>
    /// Every SetDataDirtyInternallyInCache call in this method takes fdm.OFF_Id as its first
    /// argument, so each mark is scoped to the message's office. XXX_Id carries the changed record
    /// and Delete carries the message's delete flag. For one message, the generic step and the
    /// switch both run, except when the generic step found an entry and Shallow is true. A DataType
    /// with neither a Caches entry nor a case does nothing, because the switch has no default
    /// branch.
    /// </summary>
    public void SetCacheDataDirty(RefreshDataMessage fdm)
    {
        // The generic call fills its second slot with XXX_Id and its third slot with ParentId. The
        // switch below follows that layout. It puts XXX_Id in the second slot when it marks the
        // cache holding the changed record itself. It puts XXX_Id in the third slot, the one
        // ParentId fills here, when it marks rows keyed to that record as their parent.
        if (Caches.TryGetValue(fdm.DataType, out var cacheItem))
        {
            cacheItem.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, fdm.ParentId, fdm.Delete);
            // Only an exact true ends the method here, and only after the lookup above succeeded.
            // A message with Shallow set whose DataType is missing from Caches still goes through
            // the switch. Removing this return would make a shallow refresh also invalidate every
            // dependent cache listed below.
            if (fdm.Shallow == true)
            {
                return;
            }
        }

        // This switch runs after the generic mark, not in place of it. Each case names its
        // dependent caches explicitly, and nothing here discovers them on its own. A new cache
        // that depends on an existing data type is therefore only refreshed if a call for it is
        // added to that type's case.
        switch (fdm.DataType)
        {
            case RefreshDataMessage.DataTypes.StateWindows:
                // Both window caches are marked for the whole office, with both id slots 0 and
                // delete false, whatever XXX_Id and Delete the message carries.
                StateWindowWindows.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, 0, false);
                StateWindowPanes.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, 0, false);
                break;

            case RefreshDataMessage.DataTypes.PriceLists:
                // Unlike the other steps, this calls ForgetCache with only the office id, so this
                // cache is dropped for the office rather than narrowed to XXX_Id.
                PriceListServiceTypes.ForgetCache(fdm.OFF_Id);
                PriceServiceVehicleTypes.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true); // Called when changing price service type pricing configurations
                PriceServiceAddServices.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true); // Called when changing price service add service pricing configurations
                // Delivery options are marked office-wide with delete false, exactly as the
                // PriceServiceTypeDeliveryOptions case further down does on its own.
                PriceServiceTypeDeliveryOptions.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, 0, false);
                // Service times are keyed by XXX_Id in the parent slot. The loop below then also
                // clears the times stored on the service type objects.
                PriceServiceTimesServiceType.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);

                // EmissionFactors uses the four-argument form, without the trailing true that the
                // neighbouring calls pass.
                EmissionFactors.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete);
                // After the times cache is marked, every service type returned by GetAll for the
                // office has its own held price service times cleared. Without this, service type
                // objects already in the cache could keep times computed before the price list
                // change.
                foreach (var pst in ServiceTypes.GetAll(fdm.OFF_Id, false))
                {
                    pst.ClearPriceServiceTimes();
                }
                break;

            case RefreshDataMessage.DataTypes.PriceServiceVehicleTypes:
                // When only vehicle type pricing changes, the whole office's entries are marked,
                // because both id slots are 0 here. This differs from the PriceLists case above,
                // which narrows the same cache by XXX_Id.
                PriceServiceVehicleTypes.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, 0, fdm.Delete, true);
                break;
            case RefreshDataMessage.DataTypes.CurrencyRates:
                // Currency rates are always marked office-wide, keeping only the message's delete
                // flag.
                CurrencyRates.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, 0, fdm.Delete, true);
                break;
            case RefreshDataMessage.DataTypes.PriceListServiceTypes:
                // A change here touches six caches. Only the list service types and the two
                // calculation caches receive XXX_Id, in the parent slot. Price collections, member
                // calculations, delivery option prices and products are marked office-wide with
                // zeros.
                PriceListServiceTypes.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete);
                PriceCollections.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, 0, fdm.Delete);
                PriceCollectionCalculations.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete);
                // Member calculations get delete false even when the message reports a deletion,
                // matching the other two places that mark this cache through a different type.
                PriceCollectionMemberCalculations.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, 0, false, true);
                DeliveryOptionPrices.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, 0, fdm.Delete, true);
                PriceListServiceTypeProducts.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, 0, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.GeoServices:
                // Zip code links are marked office-wide, and the address zone cache is cleared in
                // the next step.
                GeoZoneZipCodes.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, 0, false, true);
                // ClearCache takes no office id, so this clear is not limited to fdm.OFF_Id in
                // this call.
                AddressZones.ClearCache();
                break;

            case RefreshDataMessage.DataTypes.PriceZones:
                // A price zone change only clears the address zones and marks no cache dirty.
                AddressZones.ClearCache();
                break;

            case RefreshDataMessage.DataTypes.Hubs:
                // Example: a Hubs message with OFF_Id 5, XXX_Id 12 and Delete false makes this
                // call with (5, 0, 12, false, true), marking the opening-hour rows whose parent
                // slot is 12. The printing places below receive the same arguments.
                HubOpeningHours.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
                TerminalPrintingPlaces.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.OrderSettings:
                // Tab items, tab rows and tabs are all marked with the setting id in the parent
                // slot, before the setting itself is read and marked.
                OrderTabItemSettings.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
                OrderTabRows.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
                OrderTabs.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
                // The setting is read before it is marked dirty below. Its form id is needed to
                // find the dependent form controls, and reading after the mark could trigger a
                // reload or find the row gone on delete. Do not move this read below that mark.
                var orderSetting = OrderSettings.GetSingle(fdm.OFF_Id, fdm.XXX_Id, true);
                if (orderSetting != null) // These are not always changed, need to check first.
                {
                    // The form id read from the setting, not XXX_Id, goes in the parent slot here.
                    // Example: a setting whose OSE_FOS_Id is 7 marks form controls with (OFF_Id,
                    // 0, 7, Delete, true). When GetSingle returns null, the form controls are left
                    // untouched.
                    FormUserControls.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, orderSetting.OSE_FOS_Id, fdm.Delete, true);
                }

                // The setting itself is marked last, with XXX_Id in the record slot. This is the
                // mark that the read above must come before.
                OrderSettings.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete);
                break;

            case RefreshDataMessage.DataTypes.PriceModes:
                PriceModes.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.ResourceCreditingUnitTypes:
                ResourceCreditingUnitTypes.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.ResourceCreditingStatuses:
                ResourceCreditingStatuses.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.PriceTypes:
                PriceTypes.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.PricePriceTypes:
                PricePriceTypes.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.PriceExpenseTypes:
                PriceExpenseTypes.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.Customers:
                // Opening hours, price list accesses and notification preferences are keyed by the
                // customer id in the parent slot. The compact customer cache, which holds the
                // customer record itself, receives it in the record slot.
                CustomerOpeningHours.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete);
                CustomerPriceListAccesses.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete);
                NotificationPreferences.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete);
                CompactCustomers.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete);
                break;

            // Offices is marked with the record id in the second slot, like CompactCustomers above.
            case RefreshDataMessage.DataTypes.Offices:
                Offices.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                // All reports of the office are marked, along with price dimensions, which uses
                // the four-argument form. The OfficeReport case below narrows the reports cache to
                // one record instead.
                OfficeReports.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, 0, fdm.Delete, true);
                PriceDimensions.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, 0, fdm.Delete);
                break;

            case RefreshDataMessage.DataTypes.PriceCountableUnits:
                PriceCountableUnits.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.DeliveryStatusInformations:
                // Status informations are marked with delete false regardless of the message, and
                // valid next steps are marked for the whole office.
                DeliveryStatusInformations.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, false);
                DeliveryValidNexts.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, 0, false, true);
                break;

            case RefreshDataMessage.DataTypes.WeightRoundingRules:
                // Rounding rules are marked office-wide even when the message carries a record id.
                // Length rules below follow the same rule.
                WeightRoundingRules.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, 0, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.LengthRules:
                LengthRules.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, 0, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.OfficeReport:
                // This marks a single report by its own id, unlike the office-wide report mark in
                // the Offices case.
                OfficeReports.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.Vehicle:
                // Delivery options and capacities are keyed by the vehicle id in the parent slot.
                // The VehicleDeliveryOptions and VehicleCapacities cases further down mark the
                // same caches by their own record id.
                VehicleDeliveryOptions.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
                VehicleCapacities.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.SubcontractorTypeDeliveryOptions:
                // The parent slot is used here. The SubcontractorDeliveryOptions case below marks
                // the same cache with the id in the record slot.
                SubcontractorDeliveryOptions.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.AddressFormatElement:
                // Format elements are marked office-wide. The AddressSettings case repeats this
                // call before marking the settings record.
                AddressFormatElements.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, 0, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.AddressFormats:
                AddressFormats.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.AddressCountries:
                AddressCountries.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.Routes:
                // Four route-linked caches are keyed by the route id in the parent slot. Delivery
                // options use the four-argument form.
                RouteRouteGroups.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
                RouteServiceTypes.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
                RouteStatusRules.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
                RouteDeliveryOptions.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete);

                // The null-conditional call skips the clear when ClearRouteCache is not set. When
                // it is set, the whole route cache is cleared, not just the entries for this
                // route.
                ClearRouteCache?.ClearCache();
                break;

            case RefreshDataMessage.DataTypes.AutoTrailRules:
                AutoTrailRules.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.PackageColumnControls:
                // Column controls are marked office-wide. The OLD controls and the settings are
                // keyed by XXX_Id in the parent slot, with settings in the four-argument form.
                PackageColumnControls.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, 0, fdm.Delete);
                PackageColumnControlsOLD.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
                PackageColumnControlSettings.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete);
                break;

            case RefreshDataMessage.DataTypes.OrderCheckAutoConsolidationSettings:
                OrderCheckAutoConsolidationColumnControlSettings.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.ContainerTypes:
                // Container types follow the most common pattern in this switch: the cache holding
                // the changed record is marked by its own id in the record slot.
                ContainerTypes.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.PodColumnControlSettings:
                PodColumnControlSettings.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.PodEditorSettings:
                PodEditorSettings.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                // After the editor setting record is marked, its column control settings are
                // marked with the same id in the parent slot.
                PodEditorColumnControlSettings.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.PodEditorColumnControls:
                PodEditorColumnControls.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.DangerousGoodsConditions:
                DangerousGoodsColumnControlSettings.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.NotificationTypes:
                NotificationTypes.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.PriceServiceInternetAccesses:
                // Internet access changes mark the price list service types by XXX_Id in the
                // record slot. The PriceListServiceTypes case marks the same cache by the parent
                // slot instead.
                PriceListServiceTypes.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete);
                break;

            case RefreshDataMessage.DataTypes.OrderCheckInternetSettings:
                // Member calculations are keyed by XXX_Id in the parent slot and always get delete
                // false.
                PriceCollectionMemberCalculations.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, false, true);
                break;

            case RefreshDataMessage.DataTypes.PriceConditions:
                // Conditions and calculation sub-items are keyed by XXX_Id as parent. Material
                // site calculations are marked office-wide in the four-argument form, the same
                // call the MaterialSites case makes.
                PriceConditions.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
                PriceCollectionCalculationSubItems.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
                MaterialSitePriceCollectionCalculations.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, 0, fdm.Delete);
                break;

            case RefreshDataMessage.DataTypes.TimeFailureReasons:
                TimeFailureReasons.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.FuelExtraRates:
                // Rates are keyed by XXX_Id as parent and their rules are marked office-wide.
                // CurrencyExtraRates further down follows the same pair pattern.
                FuelExtraRates.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
                FuelExtraRateRules.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, 0, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.QuerySetQueries:
                QuerySetQueries.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.OrderAgreements:
                OrderAgreements.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.VehicleTypes:
                // Capacities and delivery options are keyed by the vehicle type id as parent. The
                // next cases to touch these caches mark them by their own record id.
                VehicleTypeCapacities.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
                VehicleTypeDeliveryOptions.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.DamageTypes:
                // Damage types and damage type events both mark the event cache office-wide with
                // delete false. The events case also marks the reasons, and DamageEvents marks
                // only the reasons.
                DamageTypeEvents.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, 0, false);
                break;

            case RefreshDataMessage.DataTypes.DamageTypeEvents:
                DamageTypeEvents.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, 0, false);
                DamageEventReasons.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, 0, false, true);
                break;

            case RefreshDataMessage.DataTypes.DamageEvents:
                DamageEventReasons.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, 0, false, true);
                break;

            case RefreshDataMessage.DataTypes.PriceStopTimes:
                // Stop time changes mark resource pricing settings by record id, and mark office
                // resource pricings and service type factors with XXX_Id in the parent slot.
                ResourcePricingSettings.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                OfficeResourcePricings.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
                ResourcePriceServiceTypeFactors.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.PricePickupStopTimes:
                // Pickup stop times mark office resource pricings by their own record id, not as a
                // parent.
                OfficeResourcePricings.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.PriceDeliveryStopTimes:
                // Delivery stop times mark the service type factors by their own record id.
                ResourcePriceServiceTypeFactors.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.SubcontractorDeliveryOptions:
                SubcontractorDeliveryOptions.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.InternetOrderSettings:
                // Any internet order setting change marks all active elements of the office. The
                // InternetOrderElementActives case marks one by record id.
                InternetOrderElementActives.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, 0, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.ShipmentChangeElement:
                ShipmentChangeElements.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.ConsignmentTypes:
                ConsignmentTypes.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.CorrectionTypes:
                CorrectionTypes.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.PackageScanTypes:
                PackageScanTypes.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.AddressTypes:
                AddressTypes.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.PriceItemTypes:
                PriceItemTypes.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.ResourcePriceCopyModes:
                ResourcePriceCopyModes.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.PriceAccountingGroups:
                PriceAccountingGroups.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                PriceAccountingAccounts.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.MaterialSites:
                // A material site change marks the site by record id and all material site
                // calculations of the office, both in the four-argument form.
                MaterialSites.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete);
                MaterialSitePriceCollectionCalculations.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, 0, fdm.Delete);
                break;

            case RefreshDataMessage.DataTypes.ProductGroups:
                ProductGroups.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.AddressSettings:
                // Format elements are marked office-wide before the address settings record, which
                // uses the four-argument form.
                AddressFormatElements.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, 0, fdm.Delete, true);
                AddressSettings.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete);
                break;

            case RefreshDataMessage.DataTypes.MessageTypes:
                MessageTypes.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.WorkTypes:
                WorkTypes.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.InvoicePeriodTypes:
                InvoicePeriodTypes.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.PriceAccountingTypes:
                PriceAccountingTypes.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.AccountingSchemes:
                AccountingSchemes.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.MobileDataSettingKeys:
                MobileDataSettingKeys.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.VehicleTypeCapacities:
                VehicleTypeCapacities.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.VehicleTypeDeliveryOptions:
                VehicleTypeDeliveryOptions.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.VehicleDeliveryOptions:
                VehicleDeliveryOptions.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.VehicleCapacities:
                VehicleCapacities.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.DeliveryValidNexts:
                DeliveryValidNexts.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.ExternalDataFormats:
                ExternalDataFormats.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.ExternalDataServicePoint:
                ExternalDataServicePoints.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.ExternalFileExtensionTypes:
                ExternalFileExtensionTypes.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.ExternalDataTransports:
                ExternalDataTransports.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.VehicleInsulations:
                VehicleInsulations.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.VehicleTempMonitorings:
                VehicleTempMonitorings.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.CostTypes:
                CostTypes.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.ExternalDataTextFields:
                ExternalDataTextFields.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.InternetOrderElementActives:
                InternetOrderElementActives.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.InternetOrderSearchColumnControlSettings:
                InternetOrderSearchColumnControlSettings.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.InternetOrderSearchColumnControls:
                InternetOrderSearchColumnControls.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.InternetOrderElements:
                InternetOrderElements.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.ReportTypes:
                ReportTypes.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.ReportVersions:
                ReportVersions.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.PriceItemVehicleTypes:
                // Price item vehicle type changes are applied to the PriceServiceVehicleTypes
                // cache, keyed by record id.
                PriceServiceVehicleTypes.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.AccountsReceivable:
                // Accounts receivable is keyed by XXX_Id in the parent slot, unlike the
                // record-slot marks around it.
                AccountsReceivable.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.ExternalDataMessageTypes:
                ExternalDataMessageTypes.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.CheckDigitCalculations:
                CheckDigitCalculations.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;
            case RefreshDataMessage.DataTypes.SalaryAgreements:
                SalaryAgreements.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;
            case RefreshDataMessage.DataTypes.AccountingRules:
                AccountingRules.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;
            case RefreshDataMessage.DataTypes.AccountingRuleTargets:
                AccountingRuleTargets.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;
            case RefreshDataMessage.DataTypes.FreeTextMessageGroups:
                FreeTextMessageGroups.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.FreeTextMessageGroupResources:
                FreeTextMessageGroupResources.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.PriceItemColumnControlSettings:
                // This case uses the parent slot. The PriceItemColumnControls case below marks the
                // same settings cache with XXX_Id in the record slot.
                PriceItemColumnControlSettings.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.PriceItemColumnControls:
                PriceItemColumnControlSettings.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.OrderCheckColumnControls:
                // All five order check column caches receive the same XXX_Id in the record slot,
                // so one message marks the record with that id in each of them.
                OrderCheckColumnControlsOrder.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                OrderCheckColumnControlsConsolidation.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                OrderCheckColumnControlsPriceItemCost.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                OrderCheckColumnControlsConsignment.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                OrderCheckColumnControlsShipment.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.CurrencyExtraRates:
                // Extra rates are keyed by XXX_Id as parent and their rules are marked
                // office-wide, matching the FuelExtraRates case.
                CurrencyExtraRates.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
                CurrencyExtraRateRules.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, 0, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.TripStatuses:
                TripStatuses.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.TariffCollections:
                TariffCollections.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.RuralDistrics:
                // Rural districts are marked by record id in the four-argument form, while the
                // district zip codes below use the five-argument form.
                RuralDistricts.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete);
                break;

            case RefreshDataMessage.DataTypes.RuralDistrictZipCodes:
                RuralDistrictZipCodes.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.PriceZoneZipCodes:
                PriceZoneZipCodes.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.GeoZoneZipCodes:
                GeoZoneZipCodes.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.Tariffs:
                // Tariffs are marked by their own id in the four-argument form. Zone combination
                // changes below also mark tariffs, using the parent slot.
                Tariffs.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete);
                break;

            case RefreshDataMessage.DataTypes.TariffZoneCombinations:
                TariffZoneCombinations.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                // Example: a zone combination message with XXX_Id 40 marks combination 40 by
                // record id, then marks tariffs with (OFF_Id, 0, 40, Delete).
                Tariffs.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete);
                break;

            case RefreshDataMessage.DataTypes.OrderCheckSettings:
                OrderCheckSettings.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                // Column control settings are keyed by the order check setting id as parent, after
                // the setting record itself is marked.
                OrderCheckColumnControlSettings.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.OrderCheckColumnControlSettings:
                OrderCheckColumnControlSettings.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.PriceDistanceSummarisings:
                PriceDistanceSummarisings.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.PriceTimeSummarisings:
                PriceTimeSummarisings.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.OrderCheckAutoConsolidationColumnControlSettings:
                OrderCheckAutoConsolidationColumnControlSettings.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.WorkingSessionBreaks:
                WorkingSessionBreaks.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.CarrierBills:
                // Carrier bill changes mark the export collection setting by record id and all
                // invoice exports of the office, both in the four-argument form.
                InvoiceExportCollectionSettings.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete);
                InvoiceExports.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, 0, fdm.Delete);
                break;

            case RefreshDataMessage.DataTypes.InvoiceAttachmentMethods:
                InvoiceAttachmentMethods.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.TerminalPrintingPlaces:
                TerminalPrintingPlaces.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.PriceServiceTimesTimeGroup:
                // The time group cache is keyed by XXX_Id as parent with delete false. The loop
                // then clears the times held on every time group returned for the office,
                // mirroring the service type loop in the PriceLists case.
                PriceServiceTimesTimeGroup.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, false, true);
                foreach (var pst in ServiceTimeGroups.GetAll(fdm.OFF_Id, false))
                {
                    pst.ClearPriceServiceTimes();
                }
                break;

            case RefreshDataMessage.DataTypes.ScheduleSettings:
                ScheduleSettings.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                // Schedule column control settings are keyed by the schedule setting id as parent,
                // after the setting record is marked.
                ScheduleColumnControlSettings.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.ScheduleColumnControls:
                ScheduleColumnControls.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.ScheduleColumnControlSettings:
                ScheduleColumnControlSettings.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.InvoiceReminderTypes:
                InvoiceReminderTypes.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;
            case RefreshDataMessage.DataTypes.PriceCollectionMemberCalculations:
                PriceCollectionMemberCalculations.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;
            case RefreshDataMessage.DataTypes.DeliveryOptionPrices:
                DeliveryOptionPrices.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;
            case RefreshDataMessage.DataTypes.PriceAddServicePrices:
                PriceAddServicePrices.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                // Add-service price changes also mark the office's service add-service links
                // office-wide. The PriceServiceAddServices case marks one link by record id.
                PriceServiceAddServices.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, 0, fdm.Delete, true);
                break;
            case RefreshDataMessage.DataTypes.PriceListServiceTypeProducts:
                PriceListServiceTypeProducts.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;
            case RefreshDataMessage.DataTypes.PriceWeightDimensions:
                PriceWeightDimensions.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;
            case RefreshDataMessage.DataTypes.PriceCalculationPossibilities:
                PriceCalculationPossibilities.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;
            case RefreshDataMessage.DataTypes.ChatGroups:
                ChatGroups.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                // Members are keyed by the group id in the parent slot, after the group record
                // itself is marked.
                ChatGroupMembers.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
                break;
            case RefreshDataMessage.DataTypes.ChatGroupMembers:
                ChatGroupMembers.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;
            case RefreshDataMessage.DataTypes.MobileDeviceTypes:
                MobileDeviceTypes.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.MobileDataSettings:
                MobileDataSettings.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;
            case RefreshDataMessage.DataTypes.ResourceLoans:
                ResourceLoans.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;
            case RefreshDataMessage.DataTypes.InvoicePeriods:
                InvoicePeriods.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.ExternalDataConverterFileTypes:
                ExternalDataConverterFileTypes.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;
            case RefreshDataMessage.DataTypes.DamageEventReasons:
                DamageEventReasons.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;
            case RefreshDataMessage.DataTypes.SupplierBillSummaryExports:
                SupplierBillSummaryExports.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;

            case RefreshDataMessage.DataTypes.AutoDispatchCostCalculationMethods:
                AutoDispatchCostCalculationMethods.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;
            case RefreshDataMessage.DataTypes.RoutingAttributes:
                // Routing attributes are cleared for the whole office through ClearCache, not
                // marked by record.
                RoutingAttributesCache.ClearCache(fdm.OFF_Id);
                break;
            case RefreshDataMessage.DataTypes.FerryBookingResources:
                FerryBookingResources.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete);
                // Booking resources are marked by record id, and all ferry bookings of the office
                // are marked with it. Both calls use the four-argument form.
                FerryBookings.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, 0, fdm.Delete);
                break;
            case RefreshDataMessage.DataTypes.FerryBookings:
                FerryBookings.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete);
                break;
            case RefreshDataMessage.DataTypes.FerryDepartures:
                FerryDepartures.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete);
                break;
            case RefreshDataMessage.DataTypes.RouteOptimizerSettings:
                RouteOptimizerSettings.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete);
                // Optimizer settings are marked by record id, and the optimizer column controls
                // office-wide.
                RouteOptimizerColumnControls.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, 0, fdm.Delete);
                break;
            case RefreshDataMessage.DataTypes.NotificationPreferenceSelections:
                // Preference selections are keyed by XXX_Id as parent and always get delete false.
                NotificationPreferenceSelections.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, false);
                break;
            case RefreshDataMessage.DataTypes.SupplierBillExports:
                SupplierBillExports.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, 0, fdm.Delete);
                break;
            case RefreshDataMessage.DataTypes.PriceServiceTypeDeliveryOptions:
                PriceServiceTypeDeliveryOptions.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, 0, false);
                break;
            case RefreshDataMessage.DataTypes.AccessRights:
                // Access rights are marked for the whole office with delete false, whatever record
                // the message names.
                AccessRights.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, 0, false, true);
                break;
            case RefreshDataMessage.DataTypes.ConsignmentTypeAutoConsignmentSettings:
                ConsignmentTypeAutoConsignmentColumnControlSetting.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
                break;
            case RefreshDataMessage.DataTypes.PriceServiceAddServices:
                PriceServiceAddServices.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;
            case RefreshDataMessage.DataTypes.DesignShipmentProperty:
                DesignShipmentProperties.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;
            case RefreshDataMessage.DataTypes.DesignShipmentSetting:
                DesignShipmentSettings.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;
            case RefreshDataMessage.DataTypes.AddressCoordinates:
                // No dirty mark is made here. The geo service for the office is fetched, and
                // XXX_Id is cleared from its address-to-coordinate cache locally. ParentId and
                // Delete are not used in this case.
                _geoServiceAccess.GetGeoServiceForOffice(fdm.OFF_Id).ClearAddressToCoordinateCacheLocally(fdm.XXX_Id);
                break;
            case RefreshDataMessage.DataTypes.ExternalDataFixedFormats:
                ExternalDataFixedFormats.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;
            case RefreshDataMessage.DataTypes.ExternalDataFixedFormatTypes:
                ExternalDataFixedFormatTypes.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;
            case RefreshDataMessage.DataTypes.PodEditorColumnControlSettings:
                PodEditorColumnControlSettings.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;
            case RefreshDataMessage.DataTypes.ExternalDataResponseTypes:
                ExternalDataResponseTypes.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;
            case RefreshDataMessage.DataTypes.System:
                // The System data type marks the Systems cache by record id, in the four-argument
                // form.
                Systems.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete);
                break;
            case RefreshDataMessage.DataTypes.DispatchInputActions:
                // After this last case the method simply returns. Data types not listed here get
                // only the generic mark from the Caches lookup, if any.
                DispatchInputActions.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
                break;
        }
    }
}
