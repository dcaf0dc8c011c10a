/*
 * Converts a DataSet returned by a cache load into a list of ResultContainer objects, one for each
 * data table, with every row turned into a typed cache model object. The tables are read in order.
 * A table with a "TableNumber" column is a header: its first row sets the data type, load type,
 * update time, sub-query flag and OFF_Id for the data tables that follow it. Each later table
 * without that column becomes a container stamped with those header values, and a switch on the
 * data type chooses which model class each row becomes. All state lives in locals, so the header
 * values carry over between tables only inside a single call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using global::Cyritia.Main.Model;
using global::Cyritia.Main.Model.Cache;
using global::Cyritia.Main.Server.Interfaces;
using global::Cyritia.Main.Utility;
using NodaTime;

namespace Cyritia.Main.Server
{
    public partial class Cache : ICache, IDatabaseAccesssProperty
    {
        /// <summary>
        /// Header values stay in force for every data table after them until the next header
        /// replaces them. For example, tables [header(Accounts, OFF_Id 7), A1, A2, header(Routes,
        /// OFF_Id 9), R1] give three containers: A1 and A2 as Accounts with OFF_Id 7, then R1 as
        /// Routes with OFF_Id 9. The OFF_Id argument is reassigned by each header. The method reads
        /// and writes no field of Cache. If a header cast or a model constructor throws, the
        /// exception leaves the method and no list is returned.
        /// </summary>
        protected static List<ResultContainer> ParseResults(int OFF_Id, System.Data.DataSet ds)
        {
            // Containers are appended in the same order as their data tables appear in the
            // DataSet, so callers see the tables in the order the query produced them.
            List<ResultContainer> messages = new List<ResultContainer>();

            // A null dataType means no header has been seen yet. It is the only one of these four
            // values checked for null. The other three are read with .Value when a container is
            // built, so a header must supply non-null values for them.
            RefreshDataMessage.DataTypes? dataType = null;
            ResultContainer.CacheLoadTypes? loadType = null;
            DateTime? updateTime = null;
            bool? subquery = null;

            // DataSet.Tables keeps the order in which the tables were added. The header-then-data
            // pairing depends on that order: a data table is always read with the metadata of the
            // nearest header before it.
            foreach (System.Data.DataTable dataTable in ds.Tables)
            {
                // A table is treated as a header only by the presence of this column, not by its
                // name or position. A data table that happens to contain a "TableNumber" column
                // would be taken as a header and would produce no container.
                if (dataTable.Columns.Contains("TableNumber"))
                {
                    // Only the first row of a header is read, and any further rows are ignored. A
                    // header with no rows makes Rows[0] throw IndexOutOfRangeException. Casting
                    // the boxed cell straight to the enum unboxes it, which succeeds only if the
                    // stored value has the enum's underlying type. LoadType, on the next line, is
                    // first unboxed to int and then converted.
                    dataType = (RefreshDataMessage.DataTypes)dataTable.Rows[0]["TableNumber"];
                    loadType = (ResultContainer.CacheLoadTypes)(int)dataTable.Rows[0]["LoadType"];
                    // UpdateTime and SubQuery go through the CheckForNullableDate and
                    // CheckForNullableBool helpers. Whatever these return becomes the header state
                    // that following containers read with .Value.
                    updateTime = dataTable.Rows[0]["UpdateTime"].CheckForNullableDate();
                    subquery = dataTable.Rows[0]["SubQuery"].CheckForNullableBool();
                    // The header's OFF_Id replaces the method argument. Every container built
                    // after this header is stamped with this value, and some model constructors
                    // receive it as well.
                    OFF_Id = dataTable.Rows[0]["OFF_Id"].CheckForNullInteger();
                }
                else
                {
                    // Data tables that come before the first header are skipped entirely and
                    // produce no container. Only the header branch ever sets dataType, so once any
                    // header has been read this check never skips again within the call.
                    if (dataType == null)
                        continue;

                    // A new container is made for each data table, even when it shares a header
                    // with earlier tables. The .Value reads throw InvalidOperationException if the
                    // header left loadType, updateTime or subquery null. For example, a header
                    // whose UpdateTime helper returned null fails here on the first data table
                    // after it, not when the header itself is read.
                    ResultContainer result = new ResultContainer()
                    {
                        DataType = dataType.Value,
                        LoadType = loadType.Value,
                        UpdateTime = updateTime.Value,
                        SubQuery = subquery.Value,
                        OFF_Id = OFF_Id,
                    };

                    // Each row becomes exactly one item, and an empty data table still yields a
                    // container with no rows added. dataType cannot change inside this loop, so
                    // all items in a container are built by the same case and belong to the same
                    // model class.
                    foreach (System.Data.DataRow row in dataTable.Rows)
                    {
                        // dataType is a nullable enum that is non-null here, so each case label
                        // matches on its value. C# rejects duplicate case labels, so each
                        // DataTypes member maps to at most one model class in this switch.
                        switch (dataType)
                        {
                            // Account is one of the model classes whose constructor takes the
                            // container's OFF_Id as well as the row. With the header OFF_Id 7 from
                            // the example above, every Account built from A1 and A2 gets 7.
                            // Sixteen cases pass OFF_Id to the constructor this way, and one sets
                            // it as a property after construction.
                            case RefreshDataMessage.DataTypes.Accounts:
                                result.Items.Add(new Cyritia.Main.Model.Cache.Account(row, result.OFF_Id));
                                break;
                            // Customer and most classes below are built from the row alone. These
                            // items get no OFF_Id from this method, and only the surrounding
                            // container records which OFF_Id the header gave. Adding OFF_Id to one
                            // of them would mean changing both its constructor and its case here.
                            case RefreshDataMessage.DataTypes.Customers:
                                result.Items.Add(new Cyritia.Main.Model.Cache.Customer(row));
                                break;
                            case RefreshDataMessage.DataTypes.CustomerOpeningHours:
                                result.Items.Add(new Cyritia.Main.Model.Cache.CustomerOpeningHours(row));
                                break;
                            case RefreshDataMessage.DataTypes.CustomerPriceListAccesses:
                                result.Items.Add(new Cyritia.Main.Model.Cache.CustomerPriceListAccess(row));
                                break;
                            case RefreshDataMessage.DataTypes.CustomerProjects:
                                result.Items.Add(new Cyritia.Main.Model.Cache.CustomerProject(row));
                                break;
                            case RefreshDataMessage.DataTypes.CustomerReferences:
                                result.Items.Add(new Cyritia.Main.Model.Cache.CustomerReference(row));
                                break;
                            // The case label must be the exact DataTypes member, and the class is
                            // chosen independently of it. Most pairs differ only by a plural
                            // ending, as here with ProjectNumbers and ProjectNumber, so the
                            // mapping has to be checked case by case rather than inferred.
                            case RefreshDataMessage.DataTypes.ProjectNumbers:
                                result.Items.Add(new Cyritia.Main.Model.Cache.ProjectNumber(row));
                                break;
                            case RefreshDataMessage.DataTypes.NotificationPreferences:
                                result.Items.Add(new Cyritia.Main.Model.Cache.NotificationPreference(row));
                                break;
                            case RefreshDataMessage.DataTypes.ObjectSchedules:
                                result.Items.Add(new Cyritia.Main.Model.Cache.ObjectSchedule(row));
                                break;
                            case RefreshDataMessage.DataTypes.ObjectScheduleBreaks:
                                result.Items.Add(new Cyritia.Main.Model.Cache.ObjectScheduleBreak(row));
                                break;
                            case RefreshDataMessage.DataTypes.Routes:
                                result.Items.Add(new Cyritia.Main.Model.Cache.Route(row));
                                break;
                            // Vehicle, Employee and Subcontractor use singular enum members whose
                            // names match the class names exactly, unlike the plural members
                            // around them. A header sending one of these values makes every
                            // following row an instance of the same-named class.
                            case RefreshDataMessage.DataTypes.Vehicle:
                                result.Items.Add(new Cyritia.Main.Model.Cache.Vehicle(row));
                                break;
                            case RefreshDataMessage.DataTypes.Employee:
                                result.Items.Add(new Cyritia.Main.Model.Cache.Employee(row));
                                break;
                            case RefreshDataMessage.DataTypes.Subcontractor:
                                result.Items.Add(new Cyritia.Main.Model.Cache.Subcontractor(row));
                                break;
                            case RefreshDataMessage.DataTypes.Hubs:
                                result.Items.Add(new Cyritia.Main.Model.Cache.Hub(row));
                                break;
                            case RefreshDataMessage.DataTypes.Containers:
                                result.Items.Add(new Cyritia.Main.Model.Cache.Container(row));
                                break;
                            case RefreshDataMessage.DataTypes.InvoiceNumberOrders:
                                result.Items.Add(new Cyritia.Main.Model.Cache.InvoiceNumberOrder(row));
                                break;
                            case RefreshDataMessage.DataTypes.InvoicingModes:
                                result.Items.Add(new Cyritia.Main.Model.Cache.InvoicingMode(row));
                                break;
                            case RefreshDataMessage.DataTypes.PodTimeLimits:
                                // The Model.Cache.* and Cyritia.Main.Model.Cache.* names point to
                                // the same namespace. The shorter prefix works because this code
                                // is inside the Cyritia.Main namespace.
                                result.Items.Add(new Model.Cache.PodTimeLimit(row));
                                break;
                            // Cases from here onward use the shorter Model.Cache prefix. Each
                            // still creates one new object per row and adds it directly to the
                            // container's Items.
                            case RefreshDataMessage.DataTypes.MasterResourceTypes:
                                result.Items.Add(new Model.Cache.MasterResourceType(row));
                                break;
                            case RefreshDataMessage.DataTypes.OCRNumberTypes:
                                result.Items.Add(new Model.Cache.OCRNumberType(row));
                                break;
                            case RefreshDataMessage.DataTypes.AddressChainTimeSettings:
                                result.Items.Add(new Model.Cache.AddressChainTimeSetting(row));
                                break;
                            case RefreshDataMessage.DataTypes.CommissionAccountingTypes:
                                result.Items.Add(new Model.Cache.CommissionAccountingType(row));
                                break;
                            case RefreshDataMessage.DataTypes.ActiveDevices:
                                result.Items.Add(new Model.Cache.ActiveDevice(row));
                                break;
                            case RefreshDataMessage.DataTypes.OrderSettings:
                                result.Items.Add(new Model.Cache.OrderSetting(row));
                                break;

                            // The blank lines between the cases in this stretch only separate them
                            // visually. Each case still ends with break, so C# forbids falling
                            // through to the next label.
                            case RefreshDataMessage.DataTypes.FormControls:
                                result.Items.Add(new Model.Cache.FormControl(row));
                                break;

                            case RefreshDataMessage.DataTypes.PodSettings:
                                result.Items.Add(new Model.Cache.PodSetting(row));
                                break;

                            case RefreshDataMessage.DataTypes.BillAdditionImports:
                                result.Items.Add(new Model.Cache.BillAdditionImport(row));
                                break;

                            case RefreshDataMessage.DataTypes.BillAdditionImportFormats:
                                result.Items.Add(new Model.Cache.BillAdditionImportFormat(row));
                                break;

                            case RefreshDataMessage.DataTypes.PodColumnControls:
                                result.Items.Add(new Model.Cache.PodColumnControl(row));
                                break;

                            case RefreshDataMessage.DataTypes.Reports:
                                result.Items.Add(new Model.Cache.Report(row));
                                break;

                            case RefreshDataMessage.DataTypes.PriceItemSettings:
                                result.Items.Add(new Model.Cache.PriceItemSetting(row));
                                break;

                            case RefreshDataMessage.DataTypes.PriceItemColumnControls:
                                result.Items.Add(new Model.Cache.PriceItemColumnControl(row));
                                break;

                            case RefreshDataMessage.DataTypes.PackageSettings:
                                result.Items.Add(new Model.Cache.PackageSetting(row));
                                break;

                            case RefreshDataMessage.DataTypes.DangerousGoodsSettings:
                                result.Items.Add(new Model.Cache.DangerousGoodsSetting(row));
                                break;

                            case RefreshDataMessage.DataTypes.DangerousGoodsColumnControls:
                                result.Items.Add(new Model.Cache.DangerousGoodsColumnControl(row));
                                break;

                            // Region receives the header OFF_Id through its constructor, like
                            // Account, while the neighbouring PriceServiceType and
                            // OrderServiceTypes cases use the row alone.
                            case RefreshDataMessage.DataTypes.Regions:
                                result.Items.Add(new Model.Cache.Region(row, result.OFF_Id));
                                break;
                            case RefreshDataMessage.DataTypes.PriceServiceType:
                                result.Items.Add(new Model.Cache.PriceServiceType(row));
                                break;
                            case RefreshDataMessage.DataTypes.OrderServiceTypes:
                                result.Items.Add(new Model.Cache.OrderServiceType(row));
                                break;
                            // ApplicationUser also takes the OFF_Id, so users loaded under two
                            // different headers carry different OFF_Id values, even when the rows
                            // themselves are identical.
                            case RefreshDataMessage.DataTypes.ApplicationUsers:
                                result.Items.Add(new Model.Cache.ApplicationUser(row, result.OFF_Id));
                                break;
                            case RefreshDataMessage.DataTypes.Trails:
                                result.Items.Add(new Model.Cache.Trail(row));
                                break;
                            case RefreshDataMessage.DataTypes.Payers:
                                result.Items.Add(new Model.Cache.Payer(row));
                                break;
                            case RefreshDataMessage.DataTypes.DeliveryOptions:
                                result.Items.Add(new Model.Cache.DeliveryOption(row));
                                break;
                            case RefreshDataMessage.DataTypes.QuerySets:
                                result.Items.Add(new Model.Cache.QuerySet(row));
                                break;
                            case RefreshDataMessage.DataTypes.AccountingProjects:
                                result.Items.Add(new Model.Cache.AccountingProject(row));
                                break;
                            case RefreshDataMessage.DataTypes.DamageReasons:
                                result.Items.Add(new Model.Cache.DamageReason(row));
                                break;
                            case RefreshDataMessage.DataTypes.DamageTypeEvents:
                                result.Items.Add(new Model.Cache.DamageTypeEvent(row));
                                break;
                            case RefreshDataMessage.DataTypes.DamageEvents:
                                result.Items.Add(new Model.Cache.DamageEvent(row));
                                break;
                            case RefreshDataMessage.DataTypes.DamageTypes:
                                result.Items.Add(new Model.Cache.DamageType(row));
                                break;
                            case RefreshDataMessage.DataTypes.Holidays:
                                result.Items.Add(new Model.Cache.Holiday(row));
                                break;
                            // The enum member GisProviders maps to the class GISProvider. Searches
                            // for one name will not find the other, so use both when tracing where
                            // this data type is built.
                            case RefreshDataMessage.DataTypes.GisProviders:
                                result.Items.Add(new Model.Cache.GISProvider(row));
                                break;
                            case RefreshDataMessage.DataTypes.RouteGroups:
                                result.Items.Add(new Model.Cache.RouteGroup(row));
                                break;
                            case RefreshDataMessage.DataTypes.PriceVehicleTypes:
                                result.Items.Add(new Model.Cache.PriceVehicleType(row));
                                break;
                            case RefreshDataMessage.DataTypes.Countries:
                                result.Items.Add(new Model.Cache.Country(row));
                                break;
                            case RefreshDataMessage.DataTypes.ServiceLists:
                                result.Items.Add(new Model.Cache.ServiceList(row));
                                break;
                            case RefreshDataMessage.DataTypes.PriceLists:
                                result.Items.Add(new Model.Cache.PriceList(row));
                                break;
                            case RefreshDataMessage.DataTypes.PodTypes:
                                result.Items.Add(new Model.Cache.PodType(row));
                                break;
                            case RefreshDataMessage.DataTypes.PriceCollectionCalculations:
                                result.Items.Add(new Model.Cache.PriceCollectionCalculation(row));
                                break;
                            // Currency gets the header OFF_Id through its constructor. Among the
                            // price-related cases around it, such as PriceZones and
                            // PriceCollectionCalculations, it is the only one that does.
                            case RefreshDataMessage.DataTypes.Currencies:
                                result.Items.Add(new Model.Cache.Currency(row, result.OFF_Id));
                                break;
                            case RefreshDataMessage.DataTypes.PriceZones:
                                result.Items.Add(new Model.Cache.PriceZone(row));
                                break;
                            case RefreshDataMessage.DataTypes.DeliveryInvoiceStatuses:
                                result.Items.Add(new Model.Cache.DeliveryInvoiceStatus(row));
                                break;
                            case RefreshDataMessage.DataTypes.DeliveryCreateTypes:
                                result.Items.Add(new Model.Cache.DeliveryCreateType(row));
                                break;
                            case RefreshDataMessage.DataTypes.CapacityTypes:
                                result.Items.Add(new Model.Cache.CapacityType(row));
                                break;
                            case RefreshDataMessage.DataTypes.LooseItemTypes:
                                result.Items.Add(new Model.Cache.LooseItemType(row));
                                break;
                            case RefreshDataMessage.DataTypes.BankAccounts:
                                result.Items.Add(new Model.Cache.BankAccount(row));
                                break;
                            // TaxRate is built with the row and the header OFF_Id, while the bank,
                            // correction-comment and product types near it receive only the row.
                            case RefreshDataMessage.DataTypes.TaxRates:
                                result.Items.Add(new Model.Cache.TaxRate(row, result.OFF_Id));
                                break;
                            case RefreshDataMessage.DataTypes.CorrectionCommentTypes:
                                result.Items.Add(new Model.Cache.CorrectionCommentType(row));
                                break;
                            case RefreshDataMessage.DataTypes.Products:
                                result.Items.Add(new Model.Cache.Product(row));
                                break;
                            case RefreshDataMessage.DataTypes.GeoZones:
                                result.Items.Add(new Model.Cache.GeoZone(row));
                                break;
                            case RefreshDataMessage.DataTypes.PriceCollections:
                                result.Items.Add(new Model.Cache.PriceCollection(row));
                                break;
                            case RefreshDataMessage.DataTypes.OrderConsolidationTypes:
                                result.Items.Add(new Model.Cache.OrderConsolidationType(row));
                                break;
                            case RefreshDataMessage.DataTypes.PriceZoneGeoZones:
                                result.Items.Add(new Model.Cache.PriceZoneGeoZone(row));
                                break;
                            case RefreshDataMessage.DataTypes.PriceListServiceTypes:
                                result.Items.Add(new Model.Cache.PriceListServiceType(row));
                                break;
                            case RefreshDataMessage.DataTypes.FileStorageFileTypes:
                                result.Items.Add(new Model.Cache.FileStorageFileType(row));
                                break;
                            case RefreshDataMessage.DataTypes.CustomerDeliveryOptions:
                                result.Items.Add(new Model.Cache.CustomerDeliveryOption(row));
                                break;
                            case RefreshDataMessage.DataTypes.DriverMessageStatuses:
                                result.Items.Add(new Model.Cache.DriverMessageStatus(row));
                                break;
                            case RefreshDataMessage.DataTypes.PriceAddServiceTypes:
                                result.Items.Add(new Model.Cache.PriceAddServiceType(row));
                                break;
                            case RefreshDataMessage.DataTypes.ShipmentSyncStatuses:
                                result.Items.Add(new Model.Cache.ShipmentSyncStatus(row));
                                break;
                            case RefreshDataMessage.DataTypes.ShipmentTypes:
                                result.Items.Add(new Model.Cache.ShipmentType(row));
                                break;
                            case RefreshDataMessage.DataTypes.Status:
                                result.Items.Add(new Model.Cache.Status(row));
                                break;
                            case RefreshDataMessage.DataTypes.VehicleTypes:
                                result.Items.Add(new Model.Cache.VehicleType(row));
                                break;
                            case RefreshDataMessage.DataTypes.ZoneDirectionCodes:
                                result.Items.Add(new Model.Cache.ZoneDirectionCode(row));
                                break;
                            case RefreshDataMessage.DataTypes.GeoZoneCollections:
                                result.Items.Add(new Model.Cache.GeoZoneCollection(row));
                                break;
                            case RefreshDataMessage.DataTypes.PriceZoneCollections:
                                result.Items.Add(new Model.Cache.PriceZoneCollection(row));
                                break;
                            case RefreshDataMessage.DataTypes.ReportObjects:
                                result.Items.Add(new Model.Cache.ReportObject(row));
                                break;
                            // StateWindowSettings, StateWindowFilters and StateWindowColumns all
                            // pass the header OFF_Id. StateWindowWindows and StateWindowPanes,
                            // further down, use the row alone. The settings member maps to a class
                            // also named StateWindowSettings, while the filter and column members
                            // map to singular class names.
                            case RefreshDataMessage.DataTypes.StateWindowSettings:
                                result.Items.Add(new Model.Cache.StateWindowSettings(row, result.OFF_Id));
                                break;
                            case RefreshDataMessage.DataTypes.StateWindowFilters:
                                result.Items.Add(new Model.Cache.StateWindowFilter(row, result.OFF_Id));
                                break;
                            case RefreshDataMessage.DataTypes.StateWindowColumns:
                                result.Items.Add(new Model.Cache.StateWindowColumn(row, result.OFF_Id));
                                break;
                            case RefreshDataMessage.DataTypes.AddressPositionAccuracies:
                                result.Items.Add(new Model.Cache.AddressPositionAccuracy(row));
                                break;
                            case RefreshDataMessage.DataTypes.DeliveryLifeCycles:
                                result.Items.Add(new Model.Cache.DeliveryLifeCycle(row));
                                break;
                            case RefreshDataMessage.DataTypes.DeliveryStatusInformations:
                                result.Items.Add(new Model.Cache.DeliveryStatusInformation(row));
                                break;
                            case RefreshDataMessage.DataTypes.ExternalDataTransfers:
                                result.Items.Add(new Model.Cache.ExternalDataTransfer(row));
                                break;
                            case RefreshDataMessage.DataTypes.UserOfficeSettings:
                                result.Items.Add(new Model.Cache.UserOfficeSetting(row));
                                break;
                            // The five EconomicUnit cases, 1s to 5s, are parallel. Each maps to
                            // the class with the matching number and passes the header OFF_Id, so
                            // a header with EconomicUnit3s yields only EconomicUnit3 items.
                            case RefreshDataMessage.DataTypes.EconomicUnit1s:
                                result.Items.Add(new Model.Cache.EconomicUnit1(row, result.OFF_Id));
                                break;
                            case RefreshDataMessage.DataTypes.EconomicUnit2s:
                                result.Items.Add(new Model.Cache.EconomicUnit2(row, result.OFF_Id));
                                break;
                            case RefreshDataMessage.DataTypes.EconomicUnit3s:
                                result.Items.Add(new Model.Cache.EconomicUnit3(row, result.OFF_Id));
                                break;
                            case RefreshDataMessage.DataTypes.EconomicUnit4s:
                                result.Items.Add(new Model.Cache.EconomicUnit4(row, result.OFF_Id));
                                break;
                            case RefreshDataMessage.DataTypes.EconomicUnit5s:
                                result.Items.Add(new Model.Cache.EconomicUnit5(row, result.OFF_Id));
                                break;
                            case RefreshDataMessage.DataTypes.Forms:
                                result.Items.Add(new Model.Cache.Form(row));
                                break;
                            case RefreshDataMessage.DataTypes.Banks:
                                result.Items.Add(new Model.Cache.Bank(row));
                                break;
                            case RefreshDataMessage.DataTypes.CustomerCategories:
                                result.Items.Add(new Model.Cache.CustomerCategory(row));
                                break;
                            case RefreshDataMessage.DataTypes.InterCompanyCodes:
                                result.Items.Add(new Model.Cache.InterCompanyCode(row));
                                break;
                            case RefreshDataMessage.DataTypes.MessageGroups:
                                result.Items.Add(new Model.Cache.MessageGroup(row));
                                break;
                            case RefreshDataMessage.DataTypes.CustomerCostPools:
                                result.Items.Add(new Model.Cache.CustomerCostPool(row));
                                break;
                            case RefreshDataMessage.DataTypes.CustomerStatisticalGroups:
                                result.Items.Add(new Model.Cache.CustomerStatisticalGroup(row));
                                break;
                            case RefreshDataMessage.DataTypes.WeightCalculations:
                                result.Items.Add(new Model.Cache.WeightCalculation(row));
                                break;
                            case RefreshDataMessage.DataTypes.ServiceTimeGroups:
                                result.Items.Add(new Model.Cache.ServiceTimeGroup(row));
                                break;
                            case RefreshDataMessage.DataTypes.PackageIdCalculations:
                                result.Items.Add(new Model.Cache.PackageIdCalculation(row));
                                break;
                            case RefreshDataMessage.DataTypes.PackageIdExtensions:
                                result.Items.Add(new Model.Cache.PackageIdExtension(row));
                                break;
                            case RefreshDataMessage.DataTypes.FuelExtraGroups:
                                result.Items.Add(new Model.Cache.FuelExtraGroup(row));
                                break;
                            case RefreshDataMessage.DataTypes.CurrencyExtraGroups:
                                result.Items.Add(new Model.Cache.CurrencyExtraGroup(row));
                                break;
                            case RefreshDataMessage.DataTypes.RouteTypes:
                                result.Items.Add(new Model.Cache.RouteType(row));
                                break;
                            case RefreshDataMessage.DataTypes.InvoiceAdminFeeGroups:
                                result.Items.Add(new Model.Cache.InvoiceAdminFeeGroup(row));
                                break;
                            case RefreshDataMessage.DataTypes.InvoicePaymentConditions:
                                result.Items.Add(new Model.Cache.InvoicePaymentCondition(row));
                                break;
                            case RefreshDataMessage.DataTypes.InvoiceInterestRates:
                                result.Items.Add(new Model.Cache.InvoiceInterestRate(row));
                                break;
                            case RefreshDataMessage.DataTypes.CustomerInvoiceIntervals:
                                result.Items.Add(new Model.Cache.CustomerInvoiceInterval(row));
                                break;
                            case RefreshDataMessage.DataTypes.InvoiceTemplateSchemes:
                                result.Items.Add(new Model.Cache.InvoiceTemplateScheme(row));
                                break;
                            case RefreshDataMessage.DataTypes.InvoiceTypes:
                                result.Items.Add(new Model.Cache.InvoiceType(row));
                                break;
                            case RefreshDataMessage.DataTypes.InvoiceExportCollectionSettings:
                                result.Items.Add(new Model.Cache.InvoiceExportCollectionSetting(row));
                                break;
                            case RefreshDataMessage.DataTypes.Suppliers:
                                result.Items.Add(new Model.Cache.Supplier(row));
                                break;
                            // CompactCustomers is a separate data type from Customers at the top
                            // of the switch and produces CompactCustomer objects. Which class a
                            // customer row becomes depends only on the header before its table,
                            // not on the row's columns.
                            case RefreshDataMessage.DataTypes.CompactCustomers:
                                result.Items.Add(new Model.Cache.CompactCustomer(row));
                                break;
                            // AccountsReceivableGroup receives the header OFF_Id through its
                            // constructor, unlike the supplier and customer types listed just
                            // before it.
                            case RefreshDataMessage.DataTypes.AccountsReceivableGroups:
                                result.Items.Add(new Model.Cache.AccountsReceivableGroup(row, result.OFF_Id));
                                break;
                            case RefreshDataMessage.DataTypes.InternetOrderSettings:
                                result.Items.Add(new Model.Cache.InternetOrderSetting(row));
                                break;
                            case RefreshDataMessage.DataTypes.WebStyleSheets:
                                result.Items.Add(new Model.Cache.WebStyleSheet(row));
                                break;
                            // Image is built with the row and the header OFF_Id, while the
                            // style-sheet and rounding types beside it get the row alone.
                            case RefreshDataMessage.DataTypes.Images:
                                result.Items.Add(new Model.Cache.Image(row, result.OFF_Id));
                                break;
                            case RefreshDataMessage.DataTypes.PriceRoundingTypes:
                                result.Items.Add(new Model.Cache.PriceRoundingType(row));
                                break;
                            case RefreshDataMessage.DataTypes.AddressSettings:
                                result.Items.Add(new Model.Cache.AddressSetting(row));
                                break;
                            case RefreshDataMessage.DataTypes.ResourcePriceAccesses:
                                result.Items.Add(new Model.Cache.ResourcePriceAccess(row));
                                break;
                            case RefreshDataMessage.DataTypes.SupplierBillExportCollectionSettings:
                                result.Items.Add(new Model.Cache.SupplierBillExportCollectionSetting(row));
                                break;
                            case RefreshDataMessage.DataTypes.BillAdditionTypes:
                                result.Items.Add(new Model.Cache.BillAdditionType(row));
                                break;
                            case RefreshDataMessage.DataTypes.ConsignmentCostSplits:
                                result.Items.Add(new Model.Cache.ConsignmentCostSplit(row));
                                break;
                            case RefreshDataMessage.DataTypes.PaymentImporters:
                                result.Items.Add(new Model.Cache.PaymentImporter(row));
                                break;
                            case RefreshDataMessage.DataTypes.OrderReceptionRules:
                                result.Items.Add(new Model.Cache.OrderReceptionRule(row));
                                break;
                            case RefreshDataMessage.DataTypes.InvoiceNumberSeries:
                                result.Items.Add(new Model.Cache.InvoiceNumberSeries(row));
                                break;
                            case RefreshDataMessage.DataTypes.MaterialSitePriceCollectionCalculations:
                                result.Items.Add(new Model.Cache.MaterialSitePriceCollectionCalculation(row));
                                break;
                            case RefreshDataMessage.DataTypes.SalesLedgerExportTransforms:
                                result.Items.Add(new Model.Cache.SalesLedgerExportTransform(row));
                                break;
                            // PackageColumnControl is the one case that sets OFF_Id after
                            // construction instead of passing it to the constructor. The
                            // assignment runs before the item is added, so the stored item already
                            // carries the header's OFF_Id, replacing any OFF_Id value the
                            // constructor may have set.
                            case RefreshDataMessage.DataTypes.PackageColumnControls:
                                var pcc = new Model.Cache.PackageColumnControl(row);
                                pcc.OFF_Id = result.OFF_Id;
                                result.Items.Add(pcc);
                                break;
                            // PackageColumnControlSetting, unlike PackageColumnControl above,
                            // receives no OFF_Id either through its constructor or by assignment.
                            case RefreshDataMessage.DataTypes.PackageColumnControlSettings:
                                result.Items.Add(new Model.Cache.PackageColumnControlSetting(row));
                                break;
                            case RefreshDataMessage.DataTypes.PaymentImports:
                                result.Items.Add(new Model.Cache.PaymentImport(row));
                                break;
                            case RefreshDataMessage.DataTypes.SupplierBillExports:
                                result.Items.Add(new Model.Cache.SupplierBillExport(row));
                                break;
                            case RefreshDataMessage.DataTypes.SupplierBillIntervals:
                                result.Items.Add(new Model.Cache.SupplierBillInterval(row));
                                break;
                            case RefreshDataMessage.DataTypes.SupplierBillPeriodTypes:
                                result.Items.Add(new Model.Cache.SupplierBillPeriodType(row));
                                break;
                            case RefreshDataMessage.DataTypes.InvoiceExportMethods:
                                result.Items.Add(new Model.Cache.InvoiceExportMethod(row));
                                break;
                            case RefreshDataMessage.DataTypes.SupplierBillExportTypes:
                                result.Items.Add(new Model.Cache.SupplierBillExportType(row));
                                break;
                            case RefreshDataMessage.DataTypes.RoundingRuleSets:
                                result.Items.Add(new Model.Cache.RoundingRuleSet(row));
                                break;
                            case RefreshDataMessage.DataTypes.LengthRuleSets:
                                result.Items.Add(new Model.Cache.LengthRuleSet(row));
                                break;
                            case RefreshDataMessage.DataTypes.InvoiceItems:
                                result.Items.Add(new Model.Cache.InvoiceItem(row));
                                break;
                            case RefreshDataMessage.DataTypes.PaymentOccasions:
                                result.Items.Add(new Model.Cache.PaymentOccasion(row));
                                break;
                            case RefreshDataMessage.DataTypes.SupplierBillPeriods:
                                result.Items.Add(new Model.Cache.SupplierBillPeriod(row));
                                break;
                            case RefreshDataMessage.DataTypes.InvoiceExports:
                                result.Items.Add(new Model.Cache.InvoiceExport(row));
                                break;
                            // The enum member NotificationStatuss maps to the class
                            // NotificationStatus. The same pattern appears later with
                            // HomeDeliveryStatuss.
                            case RefreshDataMessage.DataTypes.NotificationStatuss:
                                result.Items.Add(new Model.Cache.NotificationStatus(row));
                                break;
                            case RefreshDataMessage.DataTypes.Terminologies:
                                result.Items.Add(new Model.Cache.Terminology(row));
                                break;
                            case RefreshDataMessage.DataTypes.BinaryDataPrograms:
                                result.Items.Add(new Model.Cache.BinaryDataProgram(row));
                                break;
                            case RefreshDataMessage.DataTypes.PodTypeSpawns:
                                result.Items.Add(new Model.Cache.PodTypeSpawn(row));
                                break;
                            case RefreshDataMessage.DataTypes.PodTypeSpawnPackageCopyModes:
                                result.Items.Add(new Model.Cache.PodTypeSpawnPackageCopyMode(row));
                                break;
                            case RefreshDataMessage.DataTypes.PodTypeSpawnTypes:
                                result.Items.Add(new Model.Cache.PodTypeSpawnType(row));
                                break;
                            case RefreshDataMessage.DataTypes.RoutingAttributes:
                                result.Items.Add(new Model.Cache.RoutingAttribute(row));
                                break;
                            case RefreshDataMessage.DataTypes.CustomerImportSettings:
                                result.Items.Add(new Model.Cache.CustomerImportSetting(row));
                                break;
                            case RefreshDataMessage.DataTypes.RouteOptimizerColumnControls:
                                result.Items.Add(new Model.Cache.RouteOptimizerColumnControl(row));
                                break;
                            case RefreshDataMessage.DataTypes.RouteOptimizerSettings:
                                result.Items.Add(new Model.Cache.RouteOptimizerSetting(row));
                                break;
                            case RefreshDataMessage.DataTypes.PriceDiscount:
                                result.Items.Add(new Model.Cache.PriceDiscount(row));
                                break;
                            case RefreshDataMessage.DataTypes.ColorTypes:
                                result.Items.Add(new Model.Cache.ColorType(row));
                                break;
                            // HomeDeliverySetting is a singular enum member that passes the header
                            // OFF_Id to its constructor. It is the last of the sixteen constructor
                            // cases that do so.
                            case RefreshDataMessage.DataTypes.HomeDeliverySetting:
                                result.Items.Add(new Model.Cache.HomeDeliverySetting(row, result.OFF_Id));
                                break;
                            case RefreshDataMessage.DataTypes.FerryBookings:
                                result.Items.Add(new Model.Cache.FerryBooking(row));
                                break;
                            case RefreshDataMessage.DataTypes.FerryDepartures:
                                result.Items.Add(new Model.Cache.FerryDeparture(row));
                                break;
                            case RefreshDataMessage.DataTypes.FerryBookingResources:
                                result.Items.Add(new Model.Cache.FerryBookingResource(row));
                                break;
                            case RefreshDataMessage.DataTypes.StateWindowWindows:
                                result.Items.Add(new Model.Cache.StateWindowWindow(row));
                                break;
                            case RefreshDataMessage.DataTypes.StateWindowPanes:
                                result.Items.Add(new Model.Cache.StateWindowPane(row));
                                break;
                            case RefreshDataMessage.DataTypes.FerryBookingStatuses:
                                result.Items.Add(new Model.Cache.FerryBookingStatus(row));
                                break;
                            case RefreshDataMessage.DataTypes.OrderCheckSettingSearches:
                                result.Items.Add(new Model.Cache.OrderCheckSettingSearch(row));
                                break;
                            case RefreshDataMessage.DataTypes.OrderTabItems:
                                result.Items.Add(new Model.Cache.OrderTabItem(row));
                                break;
                            case RefreshDataMessage.DataTypes.TimeTypes:
                                result.Items.Add(new Model.Cache.TimeType(row));
                                break;
                            case RefreshDataMessage.DataTypes.ResourcePositionSchedules:
                                result.Items.Add(new Model.Cache.ResourcePositionSchedule(row));
                                break;
                            case RefreshDataMessage.DataTypes.CustomerExportSettings:
                                result.Items.Add(new Model.Cache.CustomerExportSetting(row));
                                break;
                            // HomeDeliveryStatuss produces HomeDeliveryStatus objects from the row
                            // alone.
                            case RefreshDataMessage.DataTypes.HomeDeliveryStatuss:
                                result.Items.Add(new Model.Cache.HomeDeliveryStatus(row));
                                break;
                            case RefreshDataMessage.DataTypes.NotificationPreferenceSelections:
                                result.Items.Add(new Model.Cache.NotificationPreferenceSelection(row));
                                break;
                            case RefreshDataMessage.DataTypes.RouteOptimizerColumnControlSettings:
                                result.Items.Add(new Model.Cache.RouteOptimizerColumnControlSetting(row));
                                break;
                            case RefreshDataMessage.DataTypes.MaterialSites:
                                result.Items.Add(new Model.Cache.MaterialSite(row));
                                break;
                            case RefreshDataMessage.DataTypes.FileStorageTypes:
                                result.Items.Add(new Model.Cache.FileStorageType(row));
                                break;
                            case RefreshDataMessage.DataTypes.FileStorages:
                                result.Items.Add(new Model.Cache.FileStorage(row));
                                break;
                            // The member System maps to the class SystemData rather than to a
                            // class named System.
                            case RefreshDataMessage.DataTypes.System:
                                result.Items.Add(new Model.Cache.SystemData(row));
                                break;
                            case RefreshDataMessage.DataTypes.NotificationReceivers:
                                result.Items.Add(new Model.Cache.NotificationReceiver(row));
                                break;  
                            case RefreshDataMessage.DataTypes.NotificationTriggers:
                                result.Items.Add(new Model.Cache.NotificationTrigger(row));
                                break;
                            case RefreshDataMessage.DataTypes.ApiObjects:
                                result.Items.Add(new Model.Cache.ApiObject(row));
                                break;
                            case RefreshDataMessage.DataTypes.Queries:
                                result.Items.Add(new Model.Cache.Query(row));
                                break;
                            case RefreshDataMessage.DataTypes.Fuels:
                                result.Items.Add(new Model.Cache.Fuel(row));
                                break;
                            case RefreshDataMessage.DataTypes.RouteDeliveryOptions:
                                result.Items.Add(new Model.Cache.RouteDeliveryOption(row));
                                break;
                            case RefreshDataMessage.DataTypes.PriceServiceTypeDeliveryOptions:
                                result.Items.Add(new Model.Cache.PriceServiceTypeDeliveryOption(row));
                                break;
                            case RefreshDataMessage.DataTypes.ExternalDataApiQueryTypes:
                                result.Items.Add(new Model.Cache.ExternalDataApiQueryType(row));
                                break;
                            // The enum member RuralDistrics maps to the class RuralDistrict.
                            case RefreshDataMessage.DataTypes.RuralDistrics:
                                result.Items.Add(new Model.Cache.RuralDistrict(row));
                                break;
                            case RefreshDataMessage.DataTypes.PriceDimensions:
                                result.Items.Add(new Model.Cache.PriceDimension(row));
                                break;
                            case RefreshDataMessage.DataTypes.EmissionFactors:
                                result.Items.Add(new Model.Cache.EmissionFactor(row));
                                break;
                            case RefreshDataMessage.DataTypes.RoadTollGroupings:
                                result.Items.Add(new Model.Cache.RoadTollGrouping(row));
                                break;
                            // Tariffs is the last mapped data type. A new DataTypes member needs
                            // its own case added before the default label, or its rows will be
                            // dropped.
                            case RefreshDataMessage.DataTypes.Tariffs:
                                result.Items.Add(new Model.Cache.Tariff(row));
                                break;
                            // Rows whose data type has no case are skipped without any error.
                            // Their container is still created and added below, with no items
                            // added by this method.
                            default:
                                break;
                        }
                    }

                    // The container is appended whether or not any items were added, so an empty
                    // or unmapped table still appears in the result with its header metadata.
                    messages.Add(result);
                }
            }
            // An empty DataSet, one with only header tables, or one whose data tables all come
            // before the first header returns an empty list rather than null.
            return messages;
        }
    }
}
