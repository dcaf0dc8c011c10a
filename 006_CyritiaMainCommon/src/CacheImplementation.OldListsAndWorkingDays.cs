/*
 * Holds part of a cache: a long set of cached list properties, working-day date arithmetic, and
 * small predicates that sort cached items by one field each. Each list property has a private
 * setter, so only code of this class can swap a list instance, while any caller can read it. The
 * DateTime overload of GetWorkingDay turns its input into a LocalDate, hands it to the LocalDate
 * overload, and then puts back the original time of day. The LocalDate overload steps forward over
 * Saturdays, Sundays and active holidays of one office, using that office's holiday list read from
 * the Holidays cache. The predicates take one item and return a bool, so each can serve as a
 * filter delegate over a cached list, and several come in complementary pairs.
 */
using Microsoft.Extensions.Logging;
using NodaTime;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Cache;
namespace Cyritia.Main.Common
{
    public partial class CacheImplementation : ICache
    {
        /// <summary>
        /// Every list property from here on has a public getter and a private setter, so callers
        /// can read the list but cannot assign a new one from outside this class.
        /// </summary>
        public CacheItemList<Cyritia.Main.Common.CacheItems.DataItems.PriceCollectionCalculationSubItem> PriceCollectionCalculationSubItems { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.TimeFailureReason> TimeFailureReasons { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.DataItems.FuelExtraRate> FuelExtraRates { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.DataItems.FuelExtraRateRule> FuelExtraRateRules { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.DataItems.QuerySetQuery> QuerySetQueries { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.OrderAgreement> OrderAgreements { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.DataItems.PriceServiceTimeServiceType> PriceServiceTimesServiceType { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.DataItems.PriceServiceTimeTimeGroup> PriceServiceTimesTimeGroup { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.DataItems.PriceListServiceTypeProduct> PriceListServiceTypeProducts { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.DataItems.PriceServiceVehicleType> PriceServiceVehicleTypes { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.DataItems.PriceServiceAddService> PriceServiceAddServices { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.ResourcePricingSetting> ResourcePricingSettings { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.DataItems.OfficeResourcePricing> OfficeResourcePricings { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.DataItems.ResourcePriceServiceTypeFactor> ResourcePriceServiceTypeFactors { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.DataItems.SubcontractorDeliveryOption> SubcontractorDeliveryOptions { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.ShipmentChangeElement> ShipmentChangeElements { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.ConsignmentType> ConsignmentTypes { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.CorrectionType> CorrectionTypes { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.PackageScanType> PackageScanTypes { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.AddressType> AddressTypes { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.PriceItemType> PriceItemTypes { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.ResourcePriceCopyMode> ResourcePriceCopyModes { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.PriceAccountingGroup> PriceAccountingGroups { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.DataItems.PriceAccountingAccount> PriceAccountingAccounts { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.ProductGroup> ProductGroups { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.MessageType> MessageTypes { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.WorkType> WorkTypes { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.InvoicePeriodType> InvoicePeriodTypes { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.AddressFormat> AddressFormats { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.AddressCountry> AddressCountries { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.PriceAccountingType> PriceAccountingTypes { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.AccountingScheme> AccountingSchemes { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.MobileDataSettingKey> MobileDataSettingKeys { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.DataItems.VehicleTypeCapacity> VehicleTypeCapacities { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.DataItems.VehicleTypeDeliveryOption> VehicleTypeDeliveryOptions { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.DataItems.VehicleDeliveryOption> VehicleDeliveryOptions { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.DataItems.VehicleCapacity> VehicleCapacities { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.DataItems.DeliveryValidNext> DeliveryValidNexts { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.ExternalDataFormat> ExternalDataFormats { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.ExternalDataFixedFormat> ExternalDataFixedFormats { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.ExternalDataFixedFormatType> ExternalDataFixedFormatTypes { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.ExternalDataServicePoint> ExternalDataServicePoints { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.ExternalFileExtensionType> ExternalFileExtensionTypes { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.ExternalDataTransport> ExternalDataTransports { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.VehicleInsulation> VehicleInsulations { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.VehicleTempMonitoring> VehicleTempMonitorings { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.CostType> CostTypes { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.ExternalDataTextField> ExternalDataTextFields { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.InternetOrderSearchColumnControlSetting> InternetOrderSearchColumnControlSettings { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.InternetOrderElementActive> InternetOrderElementActives { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.InternetOrderElement> InternetOrderElements { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.InternetOrderSearchColumnControl> InternetOrderSearchColumnControls { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.DateInterval> DateIntervals { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.ReportType> ReportTypes { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.ReportVersion> ReportVersions { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.DataItems.AccountsReceivable> AccountsReceivable { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.ExternalDataConverterFileType> ExternalDataConverterFileTypes { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.ExternalDataMessageType> ExternalDataMessageTypes { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.CheckDigitCalculation> CheckDigitCalculations { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.SalaryAgreement> SalaryAgreements { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.AccountingRule> AccountingRules { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.AccountingRuleTarget> AccountingRuleTargets { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.FreeTextMessageGroup> FreeTextMessageGroups { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.DataItems.FreeTextMessageGroupResource> FreeTextMessageGroupResources { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.PriceItemColumnControlSetting> PriceItemColumnControlSettings { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.OrderCheckColumnControl> OrderCheckColumnControls { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.OrderCheckColumnControlOrder> OrderCheckColumnControlsOrder { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.OrderCheckColumnControlConsolidation> OrderCheckColumnControlsConsolidation { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.OrderCheckColumnControlPriceItemCost> OrderCheckColumnControlsPriceItemCost { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.OrderCheckColumnControlConsignment> OrderCheckColumnControlsConsignment { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.OrderCheckColumnControlShipment> OrderCheckColumnControlsShipment { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.DataItems.CurrencyExtraRate> CurrencyExtraRates { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.DataItems.CurrencyExtraRateRule> CurrencyExtraRateRules { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.TripCostGroup> TripCostGroups { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.TripStatus> TripStatuses { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.ZipCodeSearchOption> ZipCodeSearchOptions { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.TariffCollection> TariffCollections { get; private
        set; }
        /// <summary>
        /// Unlike most lists here, this one is typed by the ImplementationV2 interface with two
        /// type arguments: the selectable cache item and the Model.Cache type. Callers must code
        /// against that interface rather than CacheItemList.
        /// </summary>
        public Cyritia.Main.Common.CacheItems.ImplementationV2.ICacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.RuralDistrict, Cyritia.Main.Model.Cache.RuralDistrict> RuralDistricts { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.RuralDistrictZipCode> RuralDistrictZipCodes { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.PriceZoneZipCode> PriceZoneZipCodes { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.GeoZoneZipCode> GeoZoneZipCodes { get; private
        set; }
        /// <summary>
        /// Uses the same two-argument ImplementationV2 interface as RuralDistricts, pairing the
        /// selectable tariff item with the Model.Cache tariff type.
        /// </summary>
        public Cyritia.Main.Common.CacheItems.ImplementationV2.ICacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.Tariff, Cyritia.Main.Model.Cache.Tariff> Tariffs { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.TariffZoneCombination> TariffZoneCombinations { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.OrderCheckSettings> OrderCheckSettings { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.DataItems.OrderCheckColumnControlSetting> OrderCheckColumnControlSettings { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.PriceDistanceSummarising> PriceDistanceSummarisings { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.PriceTimeSummarising> PriceTimeSummarisings { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.OrderCheckAutoConsolidationColumnControlSetting> OrderCheckAutoConsolidationColumnControlSettings { get; private
        set; }
        /// <summary>
        /// The property name is singular, unlike its neighbours, and callers must use it exactly as
        /// written.
        /// </summary>
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.ConsignmentTypeAutoConsignmentColumnControlSetting> ConsignmentTypeAutoConsignmentColumnControlSetting { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.WorkingSessionBreak> WorkingSessionBreaks { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.WorkingSession> WorkingSessions { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.InvoiceAttachmentMethod> InvoiceAttachmentMethods { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.TerminalPrintingPlace> TerminalPrintingPlaces { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.ScheduleSetting> ScheduleSettings { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.ScheduleColumnControl> ScheduleColumnControls { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.ScheduleColumnControlSetting> ScheduleColumnControlSettings { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.DataItems.ServiceTimeServiceType> ServiceTimeServiceTypes { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.InvoiceReminderType> InvoiceReminderTypes { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.DataItems.PriceCollectionMemberCalculation> PriceCollectionMemberCalculations { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.DeliveryOptionPrice> DeliveryOptionPrices { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.PriceAddServicePrice> PriceAddServicePrices { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.PriceWeightDimension> PriceWeightDimensions { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.PriceCalculationPossibility> PriceCalculationPossibilities { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.ChatGroup> ChatGroups { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.ChatGroupMember> ChatGroupMembers { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.MobileDeviceType> MobileDeviceTypes { get; private
        set; }
        /// <summary>
        /// Typed by the ICacheItemList interface over the ISelectableMobileDataSetting interface
        /// and the concrete MobileDataSetting class, not by CacheItemList. Code that assigns or
        /// reads it must fit that pair.
        /// </summary>
        public ICacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.ISelectableMobileDataSetting, Cyritia.Main.Common.CacheItems.SelectableItems.MobileDataSetting> MobileDataSettings { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.ResourceLoan> ResourceLoans { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.InvoicePeriod> InvoicePeriods { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.PaymentImportFormat> PaymentImportFormats { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.DamageEventReason> DamageEventReasons { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.SupplierBillSummaryExport> SupplierBillSummaryExports { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.AutoDispatchCostCalculationMethod> AutoDispatchCostCalculationMethods { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.ExternalDataResponseType> ExternalDataResponseTypes { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.DesignShipmentProperty> DesignShipmentProperties { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.DataItems.DesignShipmentSetting> DesignShipmentSettings { get; private
        set; }
        public CacheItemList<Cyritia.Main.Common.CacheItems.SelectableItems.DispatchInputAction> DispatchInputActions { get; private
        set; }
        /// <summary>
        /// AddressZones has its own cache type rather than a generic item list, so it is read
        /// through that type's members.
        /// </summary>
        public AddressZoneCache AddressZones { get; private
        set; }
        /// <summary>
        /// Keeps the caller's clock time: a Friday at 14:30 with one working day to add, and no
        /// holiday in between, gives the following Monday at 14:30.
        /// </summary>
        public System.DateTime GetWorkingDay(int OFF_Id, System.DateTime date, int workingDaysToAdd, bool isSaturdayWorkingDay = false, bool isSundayWorkingDay = false)
        {
            // The time of day must be captured before the conversion, because LocalDate has no
            // time part and the delegated call returns midnight-based dates only.
            System.TimeSpan timeOfDay = date.TimeOfDay;
            // Converts to a NodaTime LocalDate, runs the date-only overload, converts back to
            // DateTime, and adds the saved time of day to that result.
            return Cyritia.Main.Utility.NodaTimeExtensions.ToDateTime(GetWorkingDay(OFF_Id, Cyritia.Main.Utility.NodaTimeExtensions.ToNodaLocalDate(date), workingDaysToAdd, isSaturdayWorkingDay, isSundayWorkingDay)).Add(timeOfDay);
        }
        /// <summary>
        /// Moves forward by workingDaysToAdd working days for office OFF_Id. With zero to add, it
        /// rolls the date forward to the first working day on or after it, so a Saturday with
        /// default flags gives the following Monday.
        /// </summary>
        public LocalDate GetWorkingDay(int OFF_Id, LocalDate date, int workingDaysToAdd, bool isSaturdayWorkingDay = false, bool isSundayWorkingDay = false)
        {
            // Any count above 30 or below 0 is replaced by 0. A request for 31 days or for -2 days
            // therefore only rolls the date forward to a working day, and never counts or goes
            // backwards.
            if (workingDaysToAdd > 30 || workingDaysToAdd < 0)
            {
                workingDaysToAdd = 0;
            }

            // The body runs workingDaysToAdd + 1 times, because the loop test post-decrements:
            // with 2 the counter is 2, then 1, then 0 as the body starts. Only passes that start
            // with a count above zero advance a day, so the last pass just settles on a working
            // day.
            do
            {
                // Every pass that counts a working day first moves one day, then the inner loop
                // skips ahead. A Saturday with one day to add thus goes to Sunday, is skipped to
                // Monday, and the final pass keeps Monday; the starting day itself is never
                // counted.
                if (workingDaysToAdd > 0)
                {
                    date = Cyritia.Main.Utility.NodaTimeExtensions.AddDays(date, 1);
                }

                // Reads the office's holiday list once per outer pass and reuses it for every
                // skipped day in the inner loop below.
                System.Collections.Generic.List<Cyritia.Main.Common.CacheItems.DataItems.Holiday> list = Holidays.GetAll(OFF_Id);
                // A day is skipped while it is a non-working Sunday, a non-working Saturday, or an
                // active holiday whose HOL_Date equals it. The holiday test, like the Sunday test,
                // applies only while isSundayWorkingDay is false. The double negation on HOL_Date
                // is plain equality. Skipping repeats until a day passes all three tests, so a
                // Saturday followed by a holiday Monday ends on Tuesday when both flags are false.
                while ((date.DayOfWeek == NodaTime.IsoDayOfWeek.Sunday && !isSundayWorkingDay) || ((date.DayOfWeek == NodaTime.IsoDayOfWeek.Saturday && !isSaturdayWorkingDay) || list.Exists((h) => ((h.HOL_Active && !(h.HOL_Date != date)) && !isSundayWorkingDay))))
                {
                    date = Cyritia.Main.Utility.NodaTimeExtensions.AddDays(date, 1);
                }
            }
            while (workingDaysToAdd-- > 0);

            // Returns the date reached after the last pass, which always passes the skip tests of
            // the inner loop.
            return date;
        }
        /// <summary>
        /// Returns the report's freight-bill eligibility flag unchanged. Its single-item bool shape
        /// lets it filter report lists.
        /// </summary>
        public bool ReportsFreightBillCheck(Cyritia.Main.Common.CacheItems.SelectableItems.Report itm)
        {
            return itm.REP_EligibleFreightBill;
        }
        /// <summary>
        /// Selects reports whose order-list eligibility flag is set. It reads only that one field
        /// of the item.
        /// </summary>
        public bool ReportsOderListCheck(Cyritia.Main.Common.CacheItems.SelectableItems.Report itm)
        {
            return itm.REP_EligibleOrderList;
        }
        /// <summary>
        /// Selects reports whose package-label eligibility flag is set. No other field of the
        /// report is checked.
        /// </summary>
        public bool ReportsPackageLabellCheck(Cyritia.Main.Common.CacheItems.SelectableItems.Report itm)
        {
            return itm.REP_EligiblePackageLabel;
        }
        /// <summary>
        /// Selects reports flagged as eligible for notifications by returning that flag directly.
        /// </summary>
        public bool ReportsNotificationCheck(Cyritia.Main.Common.CacheItems.SelectableItems.Report itm)
        {
            return itm.REP_EligibleNotification;
        }
        /// <summary>
        /// A report counts as the normal type only when its report type is Normal.
        /// </summary>
        public bool ReportTypeNormalCheck(Cyritia.Main.Common.CacheItems.SelectableItems.Report itm)
        {
            // Casts the enum member to int so it can be compared with the stored report type id.
            return itm.REP_RET_Id == (int)Model.Tables.RET_ReportType.Normal;
        }
        /// <summary>
        /// Report types Text and HTML both count as text reports, so the two type predicates never
        /// both match the same report.
        /// </summary>
        public bool ReportTypeTextCheck(Cyritia.Main.Common.CacheItems.SelectableItems.Report itm)
        {
            // Accepts two enum values, so a report stored with either type id passes this test.
            return (itm.REP_RET_Id == (int)Model.Tables.RET_ReportType.Text || itm.REP_RET_Id == (int)Model.Tables.RET_ReportType.HTML);
        }
        /// <summary>
        /// This test and ResourcePriceListCheck negate the same flag, so every price list matches
        /// exactly one of the two.
        /// </summary>
        public bool CustomerPriceListCheck(Cyritia.Main.Common.CacheItems.SelectableItems.PriceList itm)
        {
            return !itm.PLI_ResourcePriceList;
        }
        /// <summary>
        /// Returns true only for price lists flagged as resource price lists, the exact complement
        /// of CustomerPriceListCheck.
        /// </summary>
        public bool ResourcePriceListCheck(Cyritia.Main.Common.CacheItems.SelectableItems.PriceList itm)
        {
            return itm.PLI_ResourcePriceList;
        }
        /// <summary>
        /// A POD type counts as a main type when its reference to a main type is 0. A type whose
        /// POT_POT_Id_Main is 7, for example, fails here and passes SubPodTypeCheck.
        /// </summary>
        public bool MainPodTypeCheck(Cyritia.Main.Common.CacheItems.SelectableItems.PodType itm)
        {
            return itm.POT_POT_Id_Main == 0;
        }
        /// <summary>
        /// The exact complement of MainPodTypeCheck: any non-zero main-type reference, positive or
        /// negative, makes the item a sub type.
        /// </summary>
        public bool SubPodTypeCheck(Cyritia.Main.Common.CacheItems.SelectableItems.PodType itm)
        {
            return itm.POT_POT_Id_Main != 0;
        }
        /// <summary>
        /// Reads only the compact customer's main-customer flag, so customers can be filtered
        /// without loading full customer data.
        /// </summary>
        public bool MainCustomerCheck(Cyritia.Main.Common.CacheItems.DataItems.CompactCustomer itm)
        {
            return itm.CUS_MainCustomer;
        }
        /// <summary>
        /// Takes the selectable hub interface rather than a concrete class, so any implementation
        /// exposing HUB_MainHub can be filtered by it.
        /// </summary>
        public bool MainHubCheck(Cyritia.Main.Common.CacheItems.SelectableItems.ISelectableHub itm)
        {
            return itm.HUB_MainHub;
        }
        /// <summary>
        /// Passes the refresh message unchanged to RefreshAndReloadCacheLocally, so the web-facing
        /// name and the local refresh share one code path.
        /// </summary>
        public void WebRefreshAndReloadCacheLocally(Cyritia.Main.Model.RefreshDataMessage fdm)
        {
            RefreshAndReloadCacheLocally(fdm);
        }
    }
}
