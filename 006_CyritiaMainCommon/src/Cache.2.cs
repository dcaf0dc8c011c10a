using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model;

namespace Cyritia.Main.Common
{
	public partial class Cache
	{
		/// <summary>
		/// Brings the client's caches up to date after a server refresh message for one data type.
		/// There are two passes. The first marks the cache registered for the type in Caches. The
		/// second, the switch, handles the caches that depend on that type. A type with neither a
		/// registered cache nor a case changes nothing.
		/// </summary>
		internal static void SetCacheDataDirty(RefreshDataMessage fdm)
		{
			// This is not an either/or. A type found in Caches still falls through to the switch,
			// so both the generic cache and any dependent caches are marked for the same message.
			if (Caches.TryGetValue(fdm.DataType, out var currentCacheItem) == true)
			{
				// OFF_Id, XXX_Id, ParentId and Delete are passed through as they are. The switch
				// below passes them in a different order for each cache.
				currentCacheItem.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, fdm.ParentId, fdm.Delete);
			}

			// The position of fdm.XXX_Id differs from call to call, sometimes second and sometimes
			// third, with 0 or default in the other slot. Each call must follow that cache's own
			// parameter order. Swapping the slots marks different rows.
			switch (fdm.DataType)
			{
				case RefreshDataMessage.DataTypes.ServiceType:
					PriceServiceTimesServiceType.SetDataDirtyInternallyInCache(fdm.OFF_Id, default, fdm.XXX_Id, fdm.Delete, true);
					// Marking the cache is not enough here. Each service type of the office also
					// holds its own price service times, which are cleared so they are rebuilt
					// from the refreshed data.
					foreach (var item in ServiceTypes.GetAll(fdm.OFF_Id))
					{
						item.ClearPriceServiceTimes();
					}
					break;
				case RefreshDataMessage.DataTypes.CurrencyRate:
					// Currency rates are marked for the whole office. The message's record id is
					// not used.
					CurrencyRates.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.PriceCollection:
					PriceCollections.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete);
					PriceCollectionCalculations.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete);
					PriceListServiceLists.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete);
					// Several price caches are tied to one price collection. Each is marked with
					// the collection id in its own slot, so a change to the collection reaches all
					// of them.
					PriceCollectionServiceTypes.SetDataDirtyInternallyInCache(fdm.OFF_Id, default, fdm.XXX_Id, fdm.Delete, true);
					PriceListServiceTypes.SetDataDirtyInternallyInCache(fdm.OFF_Id, default, fdm.XXX_Id, fdm.Delete);
					break;
				case RefreshDataMessage.DataTypes.RuralDistrict:
					// The whole AddressZones cache is cleared, no matter which office or record
					// changed. A rural district change can affect any zone lookup.
					AddressZones.ClearCache();
					break;
				case RefreshDataMessage.DataTypes.RuralDistrictZipCode:
					// This has the same effect as a rural district change, because zip code
					// membership also feeds the address zones.
					AddressZones.ClearCache();
					break;
				case RefreshDataMessage.DataTypes.HubOpeningHours:
					HubOpeningHours.SetDataDirtyInternallyInCache(fdm.OFF_Id, default, fdm.XXX_Id, fdm.Delete, true);
					// Terminal printing places are marked together with hub opening hours, using
					// the same id.
					TerminalPrintingPlaces.SetDataDirtyInternallyInCache(fdm.OFF_Id, default, fdm.XXX_Id, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.BoardSettingTab:
					OrderTabItemSettings.SetDataDirtyInternallyInCache(fdm.OFF_Id, default, fdm.XXX_Id, fdm.Delete, true);
					OrderTabRows.SetDataDirtyInternallyInCache(fdm.OFF_Id, default, fdm.XXX_Id, fdm.Delete, true);
					OrderTabs.SetDataDirtyInternallyInCache(fdm.OFF_Id, default, fdm.XXX_Id, fdm.Delete, true);
					// This lookup must stay before OrderSettings is marked dirty below. It reads
					// OSE_FOS_Id from the cached order setting so the matching form user controls
					// can be marked. If the order setting cannot be found, FormUserControls is
					// left untouched.
					var orderSetting = OrderSettings.GetSingle(fdm.OFF_Id, fdm.XXX_Id, true);
					if (orderSetting != null)
					{
						FormUserControls.SetDataDirtyInternallyInCache(fdm.OFF_Id, default, orderSetting.OSE_FOS_Id, fdm.Delete, true);
					}
					// This runs only after the order setting has been read above. Moving it
					// earlier would change which row, if any, supplies OSE_FOS_Id.
					OrderSettings.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete);
					break;
				case RefreshDataMessage.DataTypes.PriceMode:
					PriceModes.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.ResourceCreditingUnitType:
					ResourceCreditingUnitTypes.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.ResourceCreditingStatus:
					ResourceCreditingStatuses.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.PriceType:
					PriceTypes.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.PricePriceType:
					PricePriceTypes.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.PriceExpenseType:
					PriceExpenseTypes.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.CustomerOpeningHours:
					CustomerOpeningHours.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete);
					CustomerPriceListAccesses.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete);
					NotificationPreferences.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete);
					// For compact customers, XXX_Id goes in the second slot, while the three
					// caches above take it in the third.
					CompactCustomers.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete);
					break;
				case RefreshDataMessage.DataTypes.Office:
					Offices.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					// Office reports are marked for the whole office with no id, because the
					// office itself changed.
					OfficeReports.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.PriceCountableUnit:
					PriceCountableUnits.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.DeliveryStatusInformation:
					// Status information is marked with false in place of fdm.Delete, so a delete
					// is treated as a change. The next-status rules are then marked for the whole
					// office with no specific id.
					DeliveryStatusInformations.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, false);
					DeliveryValidNexts.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, 0, false, true);
					break;
				case RefreshDataMessage.DataTypes.WeightRoundingRule:
					WeightRoundingRules.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.LengthRule:
					LengthRules.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.OfficeReportDocument:
					OfficeReports.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.VehicleDeliveryOption:
					VehicleDeliveryOptions.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
					VehicleCapacities.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.SubcontractorDeliveryOption:
					SubcontractorDeliveryOptions.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.AddressFormatElement:
					AddressFormatElements.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.AddressFormat:
					AddressFormats.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.AddressCountry:
					AddressCountries.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.Route:
					RouteRouteGroups.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
					RouteServiceTypes.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
					RouteStatusRules.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
					AutoDispatchRules.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.AutoTrailRule:
					AutoTrailRules.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.PackageColumnControl:
					PackageColumnControls.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete);
					// Both package column control caches are marked, with the same id in the same
					// slot.
					PackageColumnControlsOLD.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.OrderCheckAutoConsolidationColumnControlSetting:
					OrderCheckAutoConsolidationColumnControlSettings.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.ContainerType:
					ContainerTypes.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.PodColumnControlSetting:
					PodColumnControlSettings.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.PodEditor:
					PodEditorSettings.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					PodEditorColumnControlSettings.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.PodEditorColumnControl:
					PodEditorColumnControls.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.DangerousGoodsColumnControlSetting:
					DangerousGoodsColumnControlSettings.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.NotificationType:
					NotificationTypes.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.PriceCollectionMember:
					PriceCollectionMembers.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
					// For this message, XXX_Id is used as a price collection id. The collection
					// supplies PCO_PLI_Id, which picks the price collection products to mark.
					var priceCollectionMemberPriceCollection = PriceCollections.GetSingle(fdm.OFF_Id, fdm.XXX_Id, true);
					// If the price collection is not found, only the members are marked, and the
					// products keep their current state.
					if (priceCollectionMemberPriceCollection == null)
					{
						break;
					}
					PriceCollectionProducts.SetDataDirtyInternallyInCache(fdm.OFF_Id, default, priceCollectionMemberPriceCollection.PCO_PLI_Id, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.PriceCondition:
					PriceConditions.SetDataDirtyInternallyInCache(fdm.OFF_Id, default, fdm.XXX_Id, fdm.Delete, true);
					PriceCollectionCalculationSubItems.SetDataDirtyInternallyInCache(fdm.OFF_Id, default, fdm.XXX_Id, fdm.Delete, true);
					// Material site calculations are marked office-wide with no id, both here and
					// when a material site changes.
					MaterialSitePriceCollectionCalculations.SetDataDirtyInternallyInCache(fdm.OFF_Id, default, default, fdm.Delete);
					break;
				case RefreshDataMessage.DataTypes.TimeFailureReason:
					TimeFailureReasons.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.FuelExtraRate:
					FuelExtraRates.SetDataDirtyInternallyInCache(fdm.OFF_Id, default, fdm.XXX_Id, fdm.Delete, true);
					// Fuel extra rate rules are marked office-wide. Only the rates use the
					// message's id.
					FuelExtraRateRules.SetDataDirtyInternallyInCache(fdm.OFF_Id, default, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.Query:
					Queries.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.ConsignmentGroup:
					ConsignmentGroups.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					ConsignmentGroupServiceTypes.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.OrderAgreement:
					OrderAgreements.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.PriceCollectionMembers:
					PriceCollectionMembers.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.PriceCollectionServiceTypes:
					PriceCollectionServiceTypes.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.PriceCollectionProducts:
					PriceCollectionProducts.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.VehicleTypeCapacity:
					VehicleTypeCapacities.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
					VehicleTypeDeliveryOptions.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.DamageType:
					// Damage type events are marked for the whole office, with no id and with
					// false in place of fdm.Delete. Any change to a damage type reaches every
					// cached event of that office.
					DamageTypeEvents.SetDataDirtyInternallyInCache(fdm.OFF_Id, default, default, false);
					break;
				case RefreshDataMessage.DataTypes.DamageTypeEvent:
					// An event change marks both the events and the reasons that hang off them,
					// office-wide.
					DamageTypeEvents.SetDataDirtyInternallyInCache(fdm.OFF_Id, default, default, false);
					DamageEventReasons.SetDataDirtyInternallyInCache(fdm.OFF_Id, default, default, false, true);
					break;
				case RefreshDataMessage.DataTypes.DamageEventReason:
					DamageEventReasons.SetDataDirtyInternallyInCache(fdm.OFF_Id, default, default, false, true);
					break;
				case RefreshDataMessage.DataTypes.ResourcePricingSetting:
					ResourcePricingSettings.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					OfficeResourcePricings.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
					ResourcePriceServiceTypeFactors.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.OfficeResourcePricing:
					OfficeResourcePricings.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.ResourcePriceServiceTypeFactor:
					ResourcePriceServiceTypeFactors.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.SubcontractorDeliveryOptions:
					SubcontractorDeliveryOptions.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.InternetOrderElementActive:
					InternetOrderElementActives.SetDataDirtyInternallyInCache(fdm.OFF_Id, default, default, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.ShipmentChangeElement:
					ShipmentChangeElements.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.ConsignmentType:
					ConsignmentTypes.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.CorrectionType:
					CorrectionTypes.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.PackageScanType:
					PackageScanTypes.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.AddressType:
					AddressTypes.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.PriceItemType:
					PriceItemTypes.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.ResourcePriceCopyMode:
					ResourcePriceCopyModes.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.PriceAccountingGroup:
					PriceAccountingGroups.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					PriceAccountingAccounts.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.MaterialSite:
					MaterialSites.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete);
					MaterialSitePriceCollectionCalculations.SetDataDirtyInternallyInCache(fdm.OFF_Id, default, default, fdm.Delete);
					break;
				case RefreshDataMessage.DataTypes.ProductGroup:
					ProductGroups.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.AddressFormatElementPackage:
					// This overload takes just the office and the id. No delete flag is passed
					// here.
					AddressFormatElements.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id);
					AddressSettings.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete);
					break;
				case RefreshDataMessage.DataTypes.MessageType:
					MessageTypes.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.WorkType:
					WorkTypes.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.InvoicePeriodType:
					InvoicePeriodTypes.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.PriceAccountingType:
					PriceAccountingTypes.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.AccountingScheme:
					AccountingSchemes.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.MobileDataSettingKey:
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
				case RefreshDataMessage.DataTypes.DeliveryValidNext:
					DeliveryValidNexts.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.ExternalDataFormat:
					ExternalDataFormats.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.ExternalDataServicePoint:
					ExternalDataServicePoints.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.ExternalFileExtensionType:
					ExternalFileExtensionTypes.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.ExternalDataTransport:
					ExternalDataTransports.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.VehicleInsulations:
					VehicleInsulations.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.VehicleTemperatureMonitorings:
					VehicleTempMonitorings.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.CostTypes:
					CostTypes.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.ExternalDataTextField:
					ExternalDataTextFields.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.InternetOrderElementActives:
					InternetOrderElementActives.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.InternetOrderSearchColumnControlSettings:
					InternetOrderSearchColumnControlSettings.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.InternetOrderSearchColumnControl:
					InternetOrderSearchColumnControls.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.InternetOrderElement:
					InternetOrderElements.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.ReportType:
					ReportTypes.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.ReportVersion:
					ReportVersions.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.VehicleTypePriceServiceTypeVehicleTypes:
					PriceServiceVehicleTypes.SetDataDirtyInternallyInCache(fdm.OFF_Id, default, fdm.XXX_Id, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.AccountsReceivable:
					AccountsReceivable.SetDataDirtyInternallyInCache(fdm.OFF_Id, default, fdm.XXX_Id, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.ExternalDataMessageType:
					ExternalDataMessageTypes.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.CheckDigitCalculation:
					CheckDigitCalculations.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.SalaryAgreement:
					SalaryAgreements.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.AccountingRule:
					AccountingRules.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.AccountingRuleTarget:
					AccountingRuleTargets.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.FreeTextMessageGroup:
					FreeTextMessageGroups.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.FreeTextMessageGroupResource:
					FreeTextMessageGroupResources.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.PriceItemColumnControlSetting:
					PriceItemColumnControlSettings.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.PriceItemColumnControl:
					PriceItemColumnControlSettings.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.OrderCheckColumnControlsOrder:
					OrderCheckColumnControlsOrder.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					// All five order-check column control caches are marked with the same id in
					// the same slot.
					OrderCheckColumnControlsConsolidation.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					OrderCheckColumnControlsPriceItemCost.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					OrderCheckColumnControlsConsignment.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					OrderCheckColumnControlsShipment.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.CurrencyExtraRate:
					CurrencyExtraRates.SetDataDirtyInternallyInCache(fdm.OFF_Id, default, fdm.XXX_Id, fdm.Delete, true);
					// Currency extra rate rules are marked office-wide. Only the rates use the
					// message's id.
					CurrencyExtraRateRules.SetDataDirtyInternallyInCache(fdm.OFF_Id, default, default, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.TripStatus:
					TripStatuses.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.TariffCollection:
					TariffCollections.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.RuralDistricts:
					RuralDistricts.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.RuralDistrictZipCodes:
					RuralDistrictZipCodes.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.PriceZoneZipCode:
					PriceZoneZipCodes.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.GeoZoneZipCode:
					GeoZoneZipCodes.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.Tariff:
					Tariffs.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.TariffZoneCombination:
					TariffZoneCombinations.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.OrderCheckColumnControlSetting:
					OrderCheckSettings.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					OrderCheckColumnControlSettings.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.OrderCheckColumnControl:
					OrderCheckColumnControlSettings.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.PriceDistanceSummarising:
					PriceDistanceSummarisings.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.PriceTimeSummarising:
					PriceTimeSummarisings.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.OrderCheckAutoConsolidationColumnControl:
					OrderCheckAutoConsolidationColumnControlSettings.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.WorkingSessionBreak:
					WorkingSessionBreaks.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.InvoiceExportCollectionSetting:
					InvoiceExportCollectionSettings.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete);
					break;
				case RefreshDataMessage.DataTypes.InvoiceAttachmentMethod:
					InvoiceAttachmentMethods.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.TerminalPrintingPlace:
					TerminalPrintingPlaces.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.WebLogonTimeGroup:
					WebLogonTimeGroups.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.ServiceTimeGroup:
					// Here false is passed where other cases pass fdm.Delete, so a delete message
					// is handled like a change for this cache.
					PriceServiceTimesTimeGroup.SetDataDirtyInternallyInCache(fdm.OFF_Id, default, fdm.XXX_Id, false, true);
					// ServiceTimeGroup follows the same rule as ServiceType. Each group's own
					// price service times are cleared after the shared cache is marked.
					foreach (var item in ServiceTimeGroups.GetAll(fdm.OFF_Id))
					{
						item.ClearPriceServiceTimes();
					}
					break;
				case RefreshDataMessage.DataTypes.ScheduleSetting:
					ScheduleSettings.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					ScheduleColumnControlSettings.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.ScheduleColumnControl:
					ScheduleColumnControls.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.ScheduleColumnControlSetting:
					ScheduleColumnControlSettings.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.InvoiceReminderType:
					InvoiceReminderTypes.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.PriceCollectionMemberCalculations:
					PriceCollectionMemberCalculations.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.DeliveryOptionPrice:
					DeliveryOptionPrices.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.PriceAddServicePrice:
					PriceAddServicePrices.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.PriceListServiceTypeProduct:
					PriceListServiceTypeProducts.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.PriceWeightDimension:
					PriceWeightDimensions.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.PriceCalculationPossibility:
					PriceCalculationPossibilities.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.ChatGroup:
					ChatGroups.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					// A chat group change also marks its members, with the group id in the third
					// slot.
					ChatGroupMembers.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.ChatGroupMember:
					ChatGroupMembers.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.MobileDeviceType:
					MobileDeviceTypes.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.MobileDataSetting:
					MobileDataSettings.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.ResourceLoans:
					ResourceLoans.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.InvoicePeriod:
					InvoicePeriods.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.ExternalDataConverterFileType:
					ExternalDataConverterFileTypes.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.DamageEventReasons:
					DamageEventReasons.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.SupplierBillSummaryExport:
					SupplierBillSummaryExports.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.AutoDispatchCostCalculationMethod:
					AutoDispatchCostCalculationMethods.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.RoutingAttribute:
					// Only the routing attributes of the message's office are cleared. Other
					// offices keep theirs.
					RoutingAttributesCache.ClearCache(fdm.OFF_Id);
					break;
				case RefreshDataMessage.DataTypes.FerryBookingResource:
					FerryBookingResources.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete);
					// Ferry bookings are selected by the message's ParentId, not by XXX_Id. A
					// changed booking resource marks the bookings of its parent.
					FerryBookings.SetDataDirtyInternallyInCache(fdm.OFF_Id, default, fdm.ParentId, fdm.Delete);
					break;
				case RefreshDataMessage.DataTypes.FerryBooking:
					FerryBookings.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete);
					break;
				case RefreshDataMessage.DataTypes.FerryDeparture:
					FerryDepartures.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete);
					break;
				case RefreshDataMessage.DataTypes.AddressToTableGeoCoordinate:
					// This clears the address-to-coordinate entry only on this client's geo
					// service for the office. It looks up the office in GlobalData.Offices by
					// OFF_Id.
					GlobalData.Offices[fdm.OFF_Id].GeoService.ClearAddressToCoordinateCacheLocally(fdm.XXX_Id);
					break;
				case RefreshDataMessage.DataTypes.ExternalDataFixedFormat:
					ExternalDataFixedFormats.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.ExternalDataFixedFormatType:
					ExternalDataFixedFormatTypes.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.RouteOptimizerSetting:
					RouteOptimizerSettings.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete);
					// Route optimizer column controls are also selected by ParentId rather than by
					// the setting's own id.
					RouteOptimizerColumnControls.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.ParentId, fdm.Delete);
					break;
				case RefreshDataMessage.DataTypes.NotificationPreferenceSelection:
					// Here false is passed in place of fdm.Delete, so a deleted selection is
					// handled like a changed one.
					NotificationPreferenceSelections.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, false);
					break;
				case RefreshDataMessage.DataTypes.PodEditorColumnControlSetting:
					PodEditorColumnControlSettings.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.StateWindow:
					// Both state window caches are marked for the whole office with no id and with
					// false in place of fdm.Delete.
					StateWindowWindows.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, 0, false);
					StateWindowPanes.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, 0, false);
					break;
				case RefreshDataMessage.DataTypes.ExternalDataResponseType:
					ExternalDataResponseTypes.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.System:
					Systems.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete);
					break;
				// Messages of this type are received but deliberately leave every cache unchanged.
				case RefreshDataMessage.DataTypes.GetExternalData:
					// Do nothing.
					break;
				// Types not listed here are handled only by the generic pass above, if they are
				// registered in Caches at all.
				default:
					break;
			}
		}
	}
}
