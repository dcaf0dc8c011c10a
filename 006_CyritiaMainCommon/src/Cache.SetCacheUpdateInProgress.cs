/*
 * Marks cached data as "update in progress" when a RefreshDataMessage arrives, so that caches
 * about to be reloaded are flagged for the OFF_Id the message carries. The method works in two
 * independent steps. First it looks up a cache list registered in Caches under the message's
 * DataType. Then a switch on the same DataType flags one or more statically named caches. Some
 * data types fan out to several related caches, so a single refresh marks every list that is
 * derived from or tied to the changed data. Flags are only ever set to true here.
 */
using System.Collections.Concurrent;
using Cyritia.Main.Model;
using Cyritia.Main.Utility;
using Cyritia.Main.Common.CacheItems.ImplementationV2;

namespace Cyritia.Main.Common
{
	public partial class Cache
	{
		#region Util

		/// <summary>
		/// Called with a refresh message whose DataType picks the caches to flag and whose OFF_Id
		/// scopes the flag. For example, DataType = ChatGroups with OFF_Id = 7 flags any Caches
		/// entry for ChatGroups, then ChatGroups and ChatGroupMembers, all for OFF_Id 7. XXX_Id is
		/// read only by the OrderSettings and PriceCollectionMembers branches. No value is
		/// returned, and nothing here checks that fdm is non-null before its members are read.
		/// </summary>
		internal static void SetCacheUpdateInProgress(RefreshDataMessage fdm)
		{
			// TryGetValue returns false for a data type with no registered list, so unregistered
			// types skip this step without an exception. A type that is both registered here and
			// listed in the switch below gets flagged by both paths, once per path.
			if(Caches.TryGetValue(fdm.DataType, out ICacheItemList list))
				list.SetCacheUpdateInProgress(fdm.OFF_Id, true);

			// The switch has no default branch. A data type not named here is handled only by the
			// Caches lookup above, and if it is not registered there either, the call changes
			// nothing. Each branch passes the same OFF_Id to every cache it touches, so a refresh
			// never flags data under a different OFF_Id.
			switch(fdm.DataType)
			{
				// Most branches flag just the cache with the matching name. The comments below
				// cover the branches that flag more than one cache, a differently named cache, or
				// do extra work.
				case RefreshDataMessage.DataTypes.AccountingRules:
					AccountingRules.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.AccountingRuleTargets:
					AccountingRuleTargets.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.AccountingSchemes:
					AccountingSchemes.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.AccountsReceivable:
					AccountsReceivable.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.AddressCountries:
					AddressCountries.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.AddressFormats:
					AddressFormats.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				// The enum member is singular (AddressFormatElement) while the cache is plural
				// (AddressFormatElements). A new entry must be matched by enum member, not by the
				// cache's name.
				case RefreshDataMessage.DataTypes.AddressFormatElement:
					AddressFormatElements.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				// An AddressSettings refresh also flags AddressFormatElements, and does so before
				// AddressSettings itself. AddressFormatElements can therefore be flagged either by
				// its own data type or by this one.
				case RefreshDataMessage.DataTypes.AddressSettings:
					AddressFormatElements.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					AddressSettings.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.AddressTypes:
					AddressTypes.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.AutoDispatchCostCalculationMethods:
					AutoDispatchCostCalculationMethods.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.AutoTrailRules:
					AutoTrailRules.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.CheckDigitCalculations:
					CheckDigitCalculations.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				// Refreshing chat groups also flags ChatGroupMembers, so member lists are treated
				// as stale together with their groups. ChatGroupMembers keeps its own branch below
				// for member-only refreshes, which leave ChatGroups untouched.
				case RefreshDataMessage.DataTypes.ChatGroups:
					ChatGroups.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					ChatGroupMembers.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.ChatGroupMembers:
					ChatGroupMembers.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				// ConsignmentGroups and ConsignmentGroupServiceTypes are flagged together. No
				// separate ConsignmentGroupServiceTypes branch exists, so this is the only path in
				// the switch that flags that cache.
				case RefreshDataMessage.DataTypes.ConsignmentGroups:
					ConsignmentGroups.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					ConsignmentGroupServiceTypes.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.ConsignmentTypes:
					ConsignmentTypes.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.ContainerTypes:
					ContainerTypes.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.CorrectionTypes:
					CorrectionTypes.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.CostTypes:
					CostTypes.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.CurrencyRates:
					CurrencyRates.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				// A CurrencyExtraRates refresh flags both the rates and their rule cache.
				// FuelExtraRates below follows the same two-cache pattern.
				case RefreshDataMessage.DataTypes.CurrencyExtraRates:
					CurrencyExtraRates.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					CurrencyExtraRateRules.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				// One data type fans out to four caches here: opening hours, price list accesses,
				// notification preferences and compact customers. Adding a cache that depends on
				// this data means adding its call to this branch, or it will not be flagged on
				// this refresh.
				case RefreshDataMessage.DataTypes.CustomerOpeningHours:
					CustomerOpeningHours.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					CustomerPriceListAccesses.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					NotificationPreferences.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					CompactCustomers.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				// This branch flags only DamageTypeEvents, while the DamageTypes branch below
				// flags DamageTypeEvents together with DamageEventReasons.
				case RefreshDataMessage.DataTypes.DamageTypeEvents:
					DamageTypeEvents.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				// A DamageTypes refresh has no cache named DamageTypes in this switch. It flags
				// the two caches listed instead.
				case RefreshDataMessage.DataTypes.DamageTypes:
					DamageTypeEvents.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					DamageEventReasons.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.DamageEventReasons:
					DamageEventReasons.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				// DamageReasons and DamageEventReasons both map to the DamageEventReasons cache,
				// so either data type marks the same list.
				case RefreshDataMessage.DataTypes.DamageReasons:
					DamageEventReasons.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.DangerousGoodsColumnControlSettings:
					DangerousGoodsColumnControlSettings.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.DeliveryOptionPrices:
					DeliveryOptionPrices.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				// Delivery status changes also flag DeliveryValidNexts. The DeliveryValidNexts
				// branch below flags only itself and leaves the status information cache alone.
				case RefreshDataMessage.DataTypes.DeliveryStatusInformations:
					DeliveryStatusInformations.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					DeliveryValidNexts.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.DeliveryValidNexts:
					DeliveryValidNexts.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.ExternalDataConverterFileTypes:
					ExternalDataConverterFileTypes.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.ExternalDataFixedFormats:
					ExternalDataFixedFormats.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.ExternalDataFixedFormatTypes:
					ExternalDataFixedFormatTypes.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.ExternalDataFormats:
					ExternalDataFormats.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.ExternalDataMessageTypes:
					ExternalDataMessageTypes.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.ExternalDataResponseTypes:
					ExternalDataResponseTypes.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.ExternalDataServicePoint:
					ExternalDataServicePoints.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.ExternalDataTransports:
					ExternalDataTransports.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.ExternalDataTextFields:
					ExternalDataTextFields.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.ExternalFileExtensionTypes:
					ExternalFileExtensionTypes.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.FerryBookings:
					FerryBookings.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				// Resource changes flag both FerryBookingResources and FerryBookings. A plain
				// FerryBookings refresh, in the branch above, leaves the resources unflagged.
				case RefreshDataMessage.DataTypes.FerryBookingResources:
					FerryBookingResources.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					FerryBookings.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.FerryDepartures:
					FerryDepartures.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.FreeTextMessageGroups:
					FreeTextMessageGroups.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.FreeTextMessageGroupResources:
					FreeTextMessageGroupResources.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.FuelExtraRates:
					FuelExtraRates.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					FuelExtraRateRules.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.GeoZoneZipCodes:
					GeoZoneZipCodes.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				// HubOpeningHours also flags TerminalPrintingPlaces. That cache can also be
				// flagged by its own TerminalPrintingPlaces branch further down.
				case RefreshDataMessage.DataTypes.HubOpeningHours:
					HubOpeningHours.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					TerminalPrintingPlaces.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.InternetOrderElements:
					InternetOrderElements.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.InternetOrderElementActives:
					InternetOrderElementActives.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.InternetOrderSearchColumnControls:
					InternetOrderSearchColumnControls.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.InternetOrderSearchColumnControlSettings:
					InternetOrderSearchColumnControlSettings.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				// InternetOrderSettings has no cache of its own in this switch. It flags
				// InternetOrderElementActives, the same cache as the InternetOrderElementActives
				// branch above.
				case RefreshDataMessage.DataTypes.InternetOrderSettings:
					InternetOrderElementActives.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.InvoiceAttachmentMethods:
					InvoiceAttachmentMethods.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.InvoiceExportCollectionSettings:
					InvoiceExportCollectionSettings.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.InvoicePeriods:
					InvoicePeriods.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.InvoicePeriodTypes:
					InvoicePeriodTypes.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.InvoiceReminderTypes:
					InvoiceReminderTypes.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.LengthRules:
					LengthRules.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				// MaterialSitePriceCollectionCalculations is flagged both here and from the
				// PriceConditions branch, so either data type marks it.
				case RefreshDataMessage.DataTypes.MaterialSites:
					MaterialSites.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					MaterialSitePriceCollectionCalculations.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.MessageTypes:
					MessageTypes.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.MobileDataSettings:
					MobileDataSettings.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.MobileDataSettingKeys:
					MobileDataSettingKeys.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.MobileDeviceTypes:
					MobileDeviceTypes.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.NotificationPreferenceSelections:
					NotificationPreferenceSelections.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.NotificationTypes:
					NotificationTypes.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.OfficeResourcePricings:
					OfficeResourcePricings.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				// Offices also flags OfficeReports. The OfficeReport branch below, with a singular
				// enum member, flags only the reports.
				case RefreshDataMessage.DataTypes.Offices:
					Offices.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					OfficeReports.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.OfficeReport:
					OfficeReports.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.OrderCheckAutoConsolidationColumnControlSettings:
					OrderCheckAutoConsolidationColumnControlSettings.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.OrderCheckColumnControlSettings:
					OrderCheckColumnControlSettings.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				// OrderCheckCheckAutoConsolidation maps to the same cache as
				// OrderCheckAutoConsolidationColumnControlSettings two branches above.
				case RefreshDataMessage.DataTypes.OrderCheckCheckAutoConsolidation:
					OrderCheckAutoConsolidationColumnControlSettings.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				// One OrderCheckColumnControls message flags five separate caches, one for each of
				// the order, consolidation, price item cost, consignment and shipment views. None
				// of these five has a branch of its own.
				case RefreshDataMessage.DataTypes.OrderCheckColumnControls:
					OrderCheckColumnControlsOrder.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					OrderCheckColumnControlsConsolidation.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					OrderCheckColumnControlsPriceItemCost.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					OrderCheckColumnControlsConsignment.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					OrderCheckColumnControlsShipment.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				// OrderCheckSettings also flags OrderCheckColumnControlSettings, which its own
				// branch above can flag as well.
				case RefreshDataMessage.DataTypes.OrderCheckSettings:
					OrderCheckSettings.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					OrderCheckColumnControlSettings.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				// An OrderSettings refresh flags the tab item settings, tab rows and tabs, and
				// then, only under a condition, the form user controls, before it flags
				// OrderSettings itself last.
				case RefreshDataMessage.DataTypes.OrderSettings:
					OrderTabItemSettings.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					OrderTabRows.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					OrderTabs.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					if(OrderSettings.GetSingle(fdm.OFF_Id, fdm.XXX_Id, true) != null)
						FormUserControls.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					// OrderSettings is flagged regardless of the outcome of the lookup above.
					OrderSettings.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.OrderAgreements:
					OrderAgreements.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				// Both the current PackageColumnControls cache and PackageColumnControlsOLD are
				// flagged from the one data type.
				case RefreshDataMessage.DataTypes.PackageColumnControls:
					PackageColumnControls.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					PackageColumnControlsOLD.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.PackageScanTypes:
					PackageScanTypes.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.PodColumnControlSettings:
					PodColumnControlSettings.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				// PodEditorSettings also flags PodEditorColumnControlSettings. ScheduleSettings
				// and OrderCheckSettings follow the same pattern of flagging their own cache plus
				// a column control settings cache.
				case RefreshDataMessage.DataTypes.PodEditorSettings:
					PodEditorSettings.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					PodEditorColumnControlSettings.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.PodEditorColumnControls:
					PodEditorColumnControls.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.PodEditorColumnControlSettings:
					PodEditorColumnControlSettings.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				// Price accounting groups also flag PriceAccountingAccounts, which has no branch
				// of its own in this switch.
				case RefreshDataMessage.DataTypes.PriceAccountingGroups:
					PriceAccountingGroups.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					PriceAccountingAccounts.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.PriceAccountingTypes:
					PriceAccountingTypes.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.PriceAddServicePrices:
					PriceAddServicePrices.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.PriceCalculationPossibilities:
					PriceCalculationPossibilities.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.PriceCollectionMemberCalculations:
					PriceCollectionMemberCalculations.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				// A PriceCollections refresh fans out to five caches: collections, their
				// calculations, service lists, collection service types and price list service
				// types. PriceCollectionServiceTypes can also be flagged alone through its own
				// branch.
				case RefreshDataMessage.DataTypes.PriceCollections:
					PriceCollections.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					PriceCollectionCalculations.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					PriceListServiceLists.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					PriceCollectionServiceTypes.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					PriceListServiceTypes.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				// PriceCollectionMembers is always flagged here. PriceCollectionProducts is
				// flagged as well only when the condition on the next line holds.
				case RefreshDataMessage.DataTypes.PriceCollectionMembers:
					PriceCollectionMembers.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					// The existence check uses the PriceCollections cache, not the members cache,
					// with XXX_Id as the key. If no collection is found for that OFF_Id and
					// XXX_Id, only the members are flagged and the products cache stays as it was.
					if(PriceCollections.GetSingle(fdm.OFF_Id, fdm.XXX_Id, true) != null)
						PriceCollectionProducts.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				// Member settings have no cache of their own in this switch. They flag
				// PriceCollectionMembers, without the conditional products step of the branch
				// above.
				case RefreshDataMessage.DataTypes.PriceCollectionMemberSettings:
					PriceCollectionMembers.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.PriceCollectionServiceTypes:
					PriceCollectionServiceTypes.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.PriceCollectionProducts:
					PriceCollectionProducts.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				// PriceConditions flags three caches, including
				// MaterialSitePriceCollectionCalculations, which is also reachable from the
				// MaterialSites branch.
				case RefreshDataMessage.DataTypes.PriceConditions:
					PriceConditions.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					PriceCollectionCalculationSubItems.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					MaterialSitePriceCollectionCalculations.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.PriceCountableUnits:
					PriceCountableUnits.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.PriceExpenseTypes:
					PriceExpenseTypes.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.PriceItemColumnControlSettings:
					PriceItemColumnControlSettings.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				// PriceItemColumnControls and PriceItemColumnControlSettings both flag the
				// PriceItemColumnControlSettings cache.
				case RefreshDataMessage.DataTypes.PriceItemColumnControls:
					PriceItemColumnControlSettings.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.PriceItemTypes:
					PriceItemTypes.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.PriceDistanceSummarisings:
					PriceDistanceSummarisings.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.PriceListServiceTypeProducts:
					PriceListServiceTypeProducts.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.PriceModes:
					PriceModes.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.PricePriceTypes:
					PricePriceTypes.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.PriceServiceTimesServiceType:
					PriceServiceTimesServiceType.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				// Besides flagging PriceServiceTimesTimeGroup, this branch acts on the data right
				// away: it walks every ServiceTimeGroup returned for this OFF_Id and clears its
				// price service times. It is the only branch that changes cached objects in place
				// rather than only setting a flag.
				case RefreshDataMessage.DataTypes.PriceServiceTimesTimeGroup:
					PriceServiceTimesTimeGroup.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					// The loop runs over whatever GetAll returns at this moment. If no groups
					// exist for the OFF_Id, the loop body does not run and only the flag above is
					// set.
					foreach(Common.CacheItems.SelectableItems.ServiceTimeGroup tg in ServiceTimeGroups.GetAll(fdm.OFF_Id))
						tg.ClearPriceServiceTimes();
					break;

				case RefreshDataMessage.DataTypes.PriceServiceVehicleTypes:
					PriceServiceVehicleTypes.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.PriceTimeSummarisings:
					PriceTimeSummarisings.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.PriceTypes:
					PriceTypes.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.PriceWeightDimensions:
					PriceWeightDimensions.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.PriceZoneZipCodes:
					PriceZoneZipCodes.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.ProductGroups:
					ProductGroups.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.Queries:
					Queries.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.ReportTypes:
					ReportTypes.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.ReportVersions:
					ReportVersions.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.ResourceCreditingStatuses:
					ResourceCreditingStatuses.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.ResourceCreditingUnitTypes:
					ResourceCreditingUnitTypes.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.ResourceLoans:
					ResourceLoans.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.ResourcePriceCopyModes:
					ResourcePriceCopyModes.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				// ResourcePricingSettings flags its own cache plus OfficeResourcePricings and
				// ResourcePriceServiceTypeFactors. Each of those two also has a narrower branch
				// that flags only itself.
				case RefreshDataMessage.DataTypes.ResourcePricingSettings:
					ResourcePricingSettings.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					OfficeResourcePricings.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					ResourcePriceServiceTypeFactors.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.ResourcePriceServiceTypeFactors:
					ResourcePriceServiceTypeFactors.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.RouteOptimizerSettings:
					RouteOptimizerSettings.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					RouteOptimizerColumnControls.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				// RouteRouteGroups flags four caches, including AutoDispatchRules, which is not
				// flagged by any other branch in this switch.
				case RefreshDataMessage.DataTypes.RouteRouteGroups:
					RouteRouteGroups.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					RouteServiceTypes.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					RouteStatusRules.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					AutoDispatchRules.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				// The enum member is spelled RuralDistrics while the cache is RuralDistricts. A
				// new reference must use the enum member exactly as declared.
				case RefreshDataMessage.DataTypes.RuralDistrics:
					RuralDistricts.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.RuralDistrictZipCodes:
					RuralDistrictZipCodes.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.ScheduleColumnControls:
					ScheduleColumnControls.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.ScheduleColumnControlSettings:
					ScheduleColumnControlSettings.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.ScheduleSettings:
					ScheduleSettings.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					ScheduleColumnControlSettings.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.SalaryAgreements:
					SalaryAgreements.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.ShipmentChangeElement:
					ShipmentChangeElements.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.SupplierBillSummaryExports:
					SupplierBillSummaryExports.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.SubcontractorDeliveryOptions:
					SubcontractorDeliveryOptions.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				// A Subcontractor refresh flags only SubcontractorDeliveryOptions, the same cache
				// as the branch above.
				case RefreshDataMessage.DataTypes.Subcontractor:
					SubcontractorDeliveryOptions.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.System:
					Systems.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.TariffCollections:
					TariffCollections.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.Tariffs:
					Tariffs.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.TariffZoneCombinations:
					TariffZoneCombinations.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.TerminalPrintingPlaces:
					TerminalPrintingPlaces.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.TimeFailureReasons:
					TimeFailureReasons.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.TripStatuses:
					TripStatuses.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.WorkingSessionBreaks:
					WorkingSessionBreaks.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.WorkTypes:
					WorkTypes.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				// VehicleTypes has no cache of its own in this switch. It flags the capacities and
				// delivery options for vehicle types, and each of those caches also has a
				// single-cache branch below.
				case RefreshDataMessage.DataTypes.VehicleTypes:
					VehicleTypeCapacities.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					VehicleTypeDeliveryOptions.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.VehicleTypeDeliveryOptions:
					VehicleTypeDeliveryOptions.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.VehicleTypeCapacities:
					VehicleTypeCapacities.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				// Vehicle mirrors the VehicleTypes branch: it flags VehicleDeliveryOptions and
				// VehicleCapacities, each of which can also be flagged alone.
				case RefreshDataMessage.DataTypes.Vehicle:
					VehicleDeliveryOptions.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					VehicleCapacities.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.VehicleDeliveryOptions:
					VehicleDeliveryOptions.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.VehicleCapacities:
					VehicleCapacities.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.VehicleInsulations:
					VehicleInsulations.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.VehicleTempMonitorings:
					VehicleTempMonitorings.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.WeightRoundingRules:
					WeightRoundingRules.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				case RefreshDataMessage.DataTypes.WebLogonTimeGroups:
					WebLogonTimeGroups.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;

				// WindowStatesWindows flags two caches whose names are ordered differently from
				// the enum member: StateWindowWindows and StateWindowPanes.
				case RefreshDataMessage.DataTypes.WindowStatesWindows:
					StateWindowWindows.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					StateWindowPanes.SetCacheUpdateInProgress(fdm.OFF_Id, true);
					break;
			}
		}

		#endregion
	}
}
