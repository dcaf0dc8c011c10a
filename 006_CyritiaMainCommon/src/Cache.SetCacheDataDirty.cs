/*
 * Marks cached data dirty after a RefreshDataMessage reports a change. The method first looks up
 * the cache registered for the message's DataType in the Caches dictionary. It passes that cache
 * the office id, item id, parent id and delete flag. It then switches on the same DataType and
 * marks further caches whose contents depend on the changed record. Those calls often move the id
 * to another argument slot, pass a fixed zero or default, or force the delete flag to false. A few
 * branches first look up a related entry and use one of its fields as the key, and some clear
 * whole caches or per-item state instead.
 */
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model;

namespace Cyritia.Main.Common
{
	public partial class Cache
	{
		/// <summary>
		/// Takes one message per change. DataType picks the branch, OFF_Id scopes nearly every call
		/// to one office, and XXX_Id is the changed record's id. ParentId and Delete are also read
		/// from the message. The generic step and the switch both run for the same message. The
		/// only early exit is inside the PriceCollectionMember branch, which leaves the switch when
		/// a lookup finds nothing.
		/// </summary>
		internal static void SetCacheDataDirty(RefreshDataMessage fdm)
		{
			// When no cache is registered under this DataType, TryGetValue returns false and the
			// generic call is skipped, but the switch below still runs. A type handled only in the
			// switch therefore still gets its dependent caches marked.
			if (Caches.TryGetValue(fdm.DataType, out var currentCacheItem) == true)
			{
				// Passes the message's ids as they stand: XXX_Id in the second slot, ParentId in
				// the third, and Delete forwarded. The calls below either follow this order or
				// swap it.
				currentCacheItem.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, fdm.ParentId, fdm.Delete);
			}

			// Some calls put fdm.XXX_Id in the third slot, with 0 or default in the second. There
			// the changed id sits where the generic call places ParentId, so the dependent cache
			// is addressed by the parent side. Calls with XXX_Id second and 0 third address the
			// entry in the same way as the generic call addresses the item. Some calls add a fifth
			// argument true and others omit it, which selects a different overload.
			switch (fdm.DataType)
			{
				case RefreshDataMessage.DataTypes.ServiceType:
					// The changed service type id goes in the third slot and the second is left as
					// default. PriceServiceTimesServiceType is therefore addressed by the service
					// type, not by an entry id of its own.
					PriceServiceTimesServiceType.SetDataDirtyInternallyInCache(fdm.OFF_Id, default, fdm.XXX_Id, fdm.Delete, true);
					// Every ServiceTypes item returned for this office has ClearPriceServiceTimes
					// called on it, not just the changed one. For an office with three service
					// types, all three are cleared. When GetAll yields no items, the loop does
					// nothing.
					foreach (var item in ServiceTypes.GetAll(fdm.OFF_Id))
					{
						item.ClearPriceServiceTimes();
					}
					break;
				case RefreshDataMessage.DataTypes.CurrencyRate:
					// Both id slots are 0, so no single rate is named; only the office and the
					// delete flag are passed.
					CurrencyRates.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.PriceCollections:
					// A price collection change reaches five caches, each given the collection id
					// in the third slot. No value from one call feeds the next, so their order
					// carries no data between them.
					PriceCollections.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete);
					PriceCollectionCalculations.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete);
					PriceListServiceLists.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete);
					PriceCollectionServiceTypes.SetDataDirtyInternallyInCache(fdm.OFF_Id, default, fdm.XXX_Id, fdm.Delete, true);
					PriceListServiceTypes.SetDataDirtyInternallyInCache(fdm.OFF_Id, default, fdm.XXX_Id, fdm.Delete);
					break;
				case RefreshDataMessage.DataTypes.RuralDistrics:
					// ClearCache takes no office id, so the address zone cache is cleared as a
					// whole rather than for fdm.OFF_Id only.
					AddressZones.ClearCache();
					break;
				case RefreshDataMessage.DataTypes.RuralDistrictZipCodes:
					// Same whole-cache clear of address zones as the rural district case above.
					AddressZones.ClearCache();
					break;
				case RefreshDataMessage.DataTypes.HubOpeningHours:
					// An opening hours change also marks TerminalPrintingPlaces, keyed in the
					// third slot by the same XXX_Id.
					HubOpeningHours.SetDataDirtyInternallyInCache(fdm.OFF_Id, default, fdm.XXX_Id, fdm.Delete, true);
					TerminalPrintingPlaces.SetDataDirtyInternallyInCache(fdm.OFF_Id, default, fdm.XXX_Id, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.BoardSettingTab:
					// A board setting tab change marks tab item settings, tab rows and tabs, each
					// keyed in the third slot by the tab's XXX_Id.
					OrderTabItemSettings.SetDataDirtyInternallyInCache(fdm.OFF_Id, default, fdm.XXX_Id, fdm.Delete, true);
					OrderTabRows.SetDataDirtyInternallyInCache(fdm.OFF_Id, default, fdm.XXX_Id, fdm.Delete, true);
					OrderTabs.SetDataDirtyInternallyInCache(fdm.OFF_Id, default, fdm.XXX_Id, fdm.Delete, true);
					// The order setting is read before OrderSettings itself is marked dirty at the
					// end of this case. OSE_FOS_Id therefore comes from the entry as it stands in
					// the cache at that moment. Moving the invalidation ahead of this lookup could
					// change what the lookup returns.
					var orderSetting = OrderSettings.GetSingle(fdm.OFF_Id, fdm.XXX_Id, true);
					// When no order setting matches, FormUserControls is left alone and the case
					// still goes on to mark OrderSettings.
					if (orderSetting != null)
					{
						// The form control cache is keyed by OSE_FOS_Id from the looked-up
						// setting, a value the message itself does not carry.
						FormUserControls.SetDataDirtyInternallyInCache(fdm.OFF_Id, default, orderSetting.OSE_FOS_Id, fdm.Delete, true);
					}
					// Here XXX_Id goes in the second slot, addressing the order setting itself,
					// whereas the three tab caches above received it in the third slot.
					OrderSettings.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete);
					break;
				case RefreshDataMessage.DataTypes.PriceModes:
					// Many cases from here on mark only their own cache, with XXX_Id second and 0
					// third, in addition to the generic step.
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
				case RefreshDataMessage.DataTypes.CustomerOpeningHours:
					// A customer opening hours change marks four caches. The first three get
					// XXX_Id in the third slot, while CompactCustomers gets it in the second.
					CustomerOpeningHours.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete);
					CustomerPriceListAccesses.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete);
					NotificationPreferences.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete);
					CompactCustomers.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete);
					break;
				case RefreshDataMessage.DataTypes.Offices:
					// Offices is marked for the changed record. OfficeReports is marked with both
					// id slots 0, which is wider than the OfficeReportDocument case that passes
					// one XXX_Id.
					Offices.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					OfficeReports.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.PriceCountableUnits:
					PriceCountableUnits.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.DeliveryStatusInformations:
					// The message's Delete flag is not forwarded here. Both calls always get
					// false, and DeliveryValidNexts is also given 0 in both id slots.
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
					// Only the one report document id is passed, in the second slot, unlike the
					// Offices case that marks reports with zero ids.
					OfficeReports.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.VehicleDeliveryOptions:
					// Vehicle delivery options and vehicle capacities are both keyed in the third
					// slot by the same id.
					VehicleDeliveryOptions.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
					VehicleCapacities.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.SubcontractorDeliveryOptions:
					SubcontractorDeliveryOptions.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.AddressFormatElement:
					AddressFormatElements.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.AddressFormats:
					AddressFormats.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.AddressCountries:
					AddressCountries.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.Routes:
					// A route change marks four route-related caches, each keyed by the route's
					// XXX_Id in the third slot.
					RouteRouteGroups.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
					RouteServiceTypes.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
					RouteStatusRules.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
					AutoDispatchRules.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.AutoTrailRule:
					AutoTrailRules.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.PackageColumnControls:
					// PackageColumnControls uses the four-argument overload, while
					// PackageColumnControlsOLD gets the extra true.
					PackageColumnControls.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete);
					PackageColumnControlsOLD.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.OrderCheckAutoConsolidationColumnControlSettings:
					OrderCheckAutoConsolidationColumnControlSettings.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.ContainerTypes:
					ContainerTypes.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.PodColumnControlSetting:
					PodColumnControlSettings.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.PodEditor:
					// The pod editor setting is addressed itself in the second slot, while its
					// column control settings are keyed by the same id in the third slot.
					PodEditorSettings.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					PodEditorColumnControlSettings.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.PodEditorColumnControls:
					PodEditorColumnControls.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.DangerousGoodsColumnControlSetting:
					DangerousGoodsColumnControlSettings.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.NotificationTypes:
					NotificationTypes.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.PriceCollectionMember:
					PriceCollectionMembers.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
					// Looks up the price collection by the message's XXX_Id after
					// PriceCollectionMembers has already been marked.
					var priceCollectionMemberPriceCollection = PriceCollections.GetSingle(fdm.OFF_Id, fdm.XXX_Id, true);
					if (priceCollectionMemberPriceCollection == null)
					{
						// A null lookup leaves the switch here, so PriceCollectionProducts is not
						// touched when the collection is not found.
						break;
					}
					// Products are keyed by the collection's PCO_PLI_Id, not by XXX_Id. For
					// example, XXX_Id 12 resolving to a collection whose PCO_PLI_Id is 40 marks
					// product entries under 40.
					PriceCollectionProducts.SetDataDirtyInternallyInCache(fdm.OFF_Id, default, priceCollectionMemberPriceCollection.PCO_PLI_Id, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.PriceCondition:
					// Conditions and calculation sub items are keyed by XXX_Id.
					// MaterialSitePriceCollectionCalculations gets default in both id slots, so it
					// is not narrowed to one record; the MaterialSites case does the same for that
					// cache.
					PriceConditions.SetDataDirtyInternallyInCache(fdm.OFF_Id, default, fdm.XXX_Id, fdm.Delete, true);
					PriceCollectionCalculationSubItems.SetDataDirtyInternallyInCache(fdm.OFF_Id, default, fdm.XXX_Id, fdm.Delete, true);
					MaterialSitePriceCollectionCalculations.SetDataDirtyInternallyInCache(fdm.OFF_Id, default, default, fdm.Delete);
					break;
				case RefreshDataMessage.DataTypes.TimeFailureReasons:
					TimeFailureReasons.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.FuelExtraRate:
					FuelExtraRates.SetDataDirtyInternallyInCache(fdm.OFF_Id, default, fdm.XXX_Id, fdm.Delete, true);
					// FuelExtraRateRules gets 0 in the third slot, so the rules are not narrowed
					// to the changed rate.
					FuelExtraRateRules.SetDataDirtyInternallyInCache(fdm.OFF_Id, default, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.Queries:
					Queries.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.ConsignmentGroup:
					// The group is addressed itself in the second slot, and its service types are
					// keyed by the group id in the third slot.
					ConsignmentGroups.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					ConsignmentGroupServiceTypes.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.OrderAgreements:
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
				case RefreshDataMessage.DataTypes.VehicleTypeCapacities:
					VehicleTypeCapacities.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
					VehicleTypeDeliveryOptions.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.DamageTypes:
					// No cache named for damage types is marked in this switch. DamageTypeEvents
					// is marked with default ids and a fixed false delete flag.
					DamageTypeEvents.SetDataDirtyInternallyInCache(fdm.OFF_Id, default, default, false);
					break;
				case RefreshDataMessage.DataTypes.DamageTypeEvents:
					// Both calls use default ids and a fixed false delete flag, so a deletion
					// message still reaches these caches with false.
					DamageTypeEvents.SetDataDirtyInternallyInCache(fdm.OFF_Id, default, default, false);
					DamageEventReasons.SetDataDirtyInternallyInCache(fdm.OFF_Id, default, default, false, true);
					break;
				case RefreshDataMessage.DataTypes.DamageEventReasons:
					DamageEventReasons.SetDataDirtyInternallyInCache(fdm.OFF_Id, default, default, false, true);
					break;
				case RefreshDataMessage.DataTypes.ResourcePricingSettings:
					// The settings record is addressed in the second slot; office resource
					// pricings and service type factors are keyed by the same id in the third
					// slot.
					ResourcePricingSettings.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					OfficeResourcePricings.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
					ResourcePriceServiceTypeFactors.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.OfficeResourcePricings:
					OfficeResourcePricings.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.ResourcePriceServiceTypeFactors:
					ResourcePriceServiceTypeFactors.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.SubcontractorDeliveryOptions:
					SubcontractorDeliveryOptions.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.InternetOrderElementActives:
					InternetOrderElementActives.SetDataDirtyInternallyInCache(fdm.OFF_Id, default, default, fdm.Delete, true);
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
					// The accounting group is addressed itself; its accounts are keyed by the
					// group id in the third slot.
					PriceAccountingAccounts.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.MaterialSites:
					MaterialSites.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete);
					MaterialSitePriceCollectionCalculations.SetDataDirtyInternallyInCache(fdm.OFF_Id, default, default, fdm.Delete);
					break;
				case RefreshDataMessage.DataTypes.ProductGroups:
					ProductGroups.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.AddressFormatElementPackage:
					// Two-argument overload that takes only the office and the package id, with no
					// delete flag.
					AddressFormatElements.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id);
					// AddressSettings is keyed by the package id in the second slot, with Delete
					// forwarded.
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
				case RefreshDataMessage.DataTypes.VehicleTemperatureMonitorings:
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
				case RefreshDataMessage.DataTypes.VehicleTypePriceServiceTypeVehicleTypes:
					PriceServiceVehicleTypes.SetDataDirtyInternallyInCache(fdm.OFF_Id, default, fdm.XXX_Id, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.AccountsReceivable:
					AccountsReceivable.SetDataDirtyInternallyInCache(fdm.OFF_Id, default, fdm.XXX_Id, fdm.Delete, true);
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
					PriceItemColumnControlSettings.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.PriceItemColumnControls:
					PriceItemColumnControlSettings.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.OrderCheckColumnControlsOrder:
					OrderCheckColumnControlsOrder.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					// An order check column controls change marks five column control caches, each
					// keyed by the same XXX_Id in the second slot.
					OrderCheckColumnControlsConsolidation.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					OrderCheckColumnControlsPriceItemCost.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					OrderCheckColumnControlsConsignment.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					OrderCheckColumnControlsShipment.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.CurrencyExtraRate:
					CurrencyExtraRates.SetDataDirtyInternallyInCache(fdm.OFF_Id, default, fdm.XXX_Id, fdm.Delete, true);
					// CurrencyExtraRateRules gets default in both id slots, so the rules are not
					// narrowed to the changed rate.
					CurrencyExtraRateRules.SetDataDirtyInternallyInCache(fdm.OFF_Id, default, default, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.TripStatuses:
					TripStatuses.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.TariffCollections:
					TariffCollections.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.RuralDistrics:
					RuralDistricts.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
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
					Tariffs.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.TariffZoneCombinations:
					TariffZoneCombinations.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.OrderCheckColumnControlSettings:
					// The settings record is addressed in the second slot, and its column control
					// settings by the same id in the third.
					OrderCheckSettings.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					OrderCheckColumnControlSettings.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.OrderCheckColumnControls:
					OrderCheckColumnControlSettings.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.PriceDistanceSummarisings:
					PriceDistanceSummarisings.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.PriceTimeSummarisings:
					PriceTimeSummarisings.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.OrderCheckAutoConsolidationColumnControl:
					OrderCheckAutoConsolidationColumnControlSettings.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.WorkingSessionBreaks:
					WorkingSessionBreaks.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.InvoiceExportCollectionSettings:
					InvoiceExportCollectionSettings.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete);
					break;
				case RefreshDataMessage.DataTypes.InvoiceAttachmentMethods:
					InvoiceAttachmentMethods.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.TerminalPrintingPlaces:
					TerminalPrintingPlaces.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.WebLogonTimeGroup:
					WebLogonTimeGroups.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.ServiceTimeGroups:
					// Works like the ServiceType case but for time groups, with the delete flag
					// fixed to false. Every ServiceTimeGroups item for the office then has its
					// price service times cleared.
					PriceServiceTimesTimeGroup.SetDataDirtyInternallyInCache(fdm.OFF_Id, default, fdm.XXX_Id, false, true);
					foreach (var item in ServiceTimeGroups.GetAll(fdm.OFF_Id))
					{
						item.ClearPriceServiceTimes();
					}
					break;
				case RefreshDataMessage.DataTypes.ScheduleSettings:
					ScheduleSettings.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					// Schedule column control settings are keyed by the schedule settings id in
					// the third slot.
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
					// A chat group change also marks members keyed by the group id in the third
					// slot. The ChatGroupMembers case below addresses a member in the second slot.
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
					// Clears the routing attribute cache for this office instead of marking an
					// entry. XXX_Id and Delete play no part.
					RoutingAttributesCache.ClearCache(fdm.OFF_Id);
					break;
				case RefreshDataMessage.DataTypes.FerryBookingResources:
					FerryBookingResources.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete);
					// FerryBookings is keyed by fdm.ParentId rather than XXX_Id. This is one of
					// two branches that pass the message's parent id directly; the other is route
					// optimizer settings.
					FerryBookings.SetDataDirtyInternallyInCache(fdm.OFF_Id, default, fdm.ParentId, fdm.Delete);
					break;
				case RefreshDataMessage.DataTypes.FerryBookings:
					FerryBookings.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete);
					break;
				case RefreshDataMessage.DataTypes.FerryDepartures:
					FerryDepartures.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete);
					break;
				case RefreshDataMessage.DataTypes.AddressToTableGeoCoordinate:
					// Indexes GlobalData.Offices with OFF_Id and clears that office's
					// address-to-coordinate entry for XXX_Id through its geo service. No dirty
					// flag or delete flag is involved.
					GlobalData.Offices[fdm.OFF_Id].GeoService.ClearAddressToCoordinateCacheLocally(fdm.XXX_Id);
					break;
				case RefreshDataMessage.DataTypes.ExternalDataFixedFormats:
					ExternalDataFixedFormats.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.ExternalDataFixedFormatTypes:
					ExternalDataFixedFormatTypes.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.RouteOptimizerSettings:
					RouteOptimizerSettings.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete);
					// Column controls are keyed by ParentId in the third slot, while the settings
					// record uses XXX_Id in the second.
					RouteOptimizerColumnControls.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.ParentId, fdm.Delete);
					break;
				case RefreshDataMessage.DataTypes.NotificationPreferenceSelections:
					// Delete is fixed to false and the id goes in the third slot.
					NotificationPreferenceSelections.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, fdm.XXX_Id, false);
					break;
				case RefreshDataMessage.DataTypes.PodEditorColumnControlSettings:
					PodEditorColumnControlSettings.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.StateWindow:
					// Windows and panes are both marked with zero ids and a false delete flag,
					// whatever ids the message carries.
					StateWindowWindows.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, 0, false);
					StateWindowPanes.SetDataDirtyInternallyInCache(fdm.OFF_Id, 0, 0, false);
					break;
				case RefreshDataMessage.DataTypes.ExternalDataResponseTypes:
					ExternalDataResponseTypes.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete, true);
					break;
				case RefreshDataMessage.DataTypes.System:
					Systems.SetDataDirtyInternallyInCache(fdm.OFF_Id, fdm.XXX_Id, 0, fdm.Delete);
					break;
				// GetExternalData gets only the generic step above; the default branch likewise
				// adds nothing for any type without a case.
				case RefreshDataMessage.DataTypes.GetExternalData:
					// Do nothing.
					break;
				default:
					break;
			}
		}
	}
}
