/*
 * Runs searches for customers, employees, subcontractors, deliveries and customer statistical
 * groups as read-only stored procedure calls, all through the one IDatabaseAccess given to the
 * constructor. Each method turns its mode enum into an uppercase mode string and passes it with
 * the keyword, office id and filter flags as alternating name/value pairs. The two delivery
 * searches also split a ranged zip code keyword into from and to parts. SearchOrderDataStructure
 * hands its DataSet to OrderDataStructure.LoadDeliveries to build Delivery objects, while the
 * other methods return the DataSet as it is. Apart from the injected database access, no state is
 * kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Model;
using static Cyritia.Main.Model.Orders.Search;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Orders
{
	public class Search : ISearch, IDatabaseAccesssProperty
	{
		/// <summary>
		/// Set once in the constructor and never replaced, so every search in the class goes
		/// through this same access object.
		/// </summary>
		readonly IDatabaseAccess _databaseAccess;
		/// <summary>
		/// Implements IDatabaseAccesssProperty by returning the injected field unchanged.
		/// </summary>
		public IDatabaseAccess DatabaseAccess {
			get { return _databaseAccess; }
		}
		/// <summary>
		/// No null check is made here, so a null databaseAccess only shows up when a search method
		/// first uses it.
		/// </summary>
		public Search(IDatabaseAccess databaseAccess)
		{
			_databaseAccess = databaseAccess;
		}
		/// <summary>
		/// Unlike the other searches, the mode string is the enum member's own name in upper case.
		/// A member added to CustomerSearchModes therefore reaches the procedure with no change
		/// here, and renaming a member changes the string that is sent. KeyWord goes through as
		/// given, not through Util.CheckForNullString as in the delivery searches.
		/// </summary>
		[MethodAccess(AOB_AccessObject.Search, ACL_AccessLevel.Read)]
		public DataSet SearchCustomers(int OFF_Id, CustomerSearchModes SearchMode, string KeyWord, bool DisplayTrashed, bool PayingCustomersOnly, int REG_Id)
		{
			// The object array holds name, value pairs in alternation, so each parameter name must
			// stay directly before its value when entries are added or removed.
			return _databaseAccess.ExecuteDataSet(
				new ExecuteSettings { ReadOnly = true },
				"k2_search_customers",
				new object[]{
					"OFF_Id", OFF_Id,
					"SearchMode", SearchMode.ToString().ToUpper(),
					"KeyWord", KeyWord,
					"DisplayTrashed", DisplayTrashed,
					"PayingCustomersOnly", PayingCustomersOnly,
					"REG_Id", REG_Id
				});
		}
		/// <summary>
		/// Maps only three employee modes by hand. Those three give the same strings as uppercasing
		/// their names, but any mode not listed gets no string.
		/// </summary>
		[MethodAccess(AOB_AccessObject.Search, ACL_AccessLevel.Read)]
		public DataSet SearchEmployees(int OFF_Id, EmployeeSearchModes SearchMode, string KeyWord, bool DisplayTrashed, int REG_Id)
		{
			// Starts as null, so a mode with no case below is sent to k2_search_employees as a
			// null SearchMode instead of failing here.
			string SearchModeString = null;
			switch (SearchMode) {
				case EmployeeSearchModes.Name:
					SearchModeString = "NAME";
					break;
				case EmployeeSearchModes.FirstName:
					SearchModeString = "FIRSTNAME";
					break;
				case EmployeeSearchModes.LastName:
					SearchModeString = "LASTNAME";
					break;
			}
			return _databaseAccess.ExecuteDataSet(
				new ExecuteSettings { ReadOnly = true },
				"k2_search_employees",
				new object[]{
					"OFF_Id", OFF_Id,
					"SearchMode", SearchModeString,
					"KeyWord", KeyWord,
					"DisplayTrashed", DisplayTrashed,
					"REG_Id", REG_Id
					});
		}
		/// <summary>
		/// Only the Name mode is mapped; any other ServiceCompanySearchModes value leaves the mode
		/// string null. This search takes no REG_Id, unlike the customer and employee searches.
		/// </summary>
		[MethodAccess(AOB_AccessObject.Search, ACL_AccessLevel.Read)]
		public DataSet SearchSubcontractors(int OFF_Id, ServiceCompanySearchModes SearchMode, string KeyWord, bool DisplayTrashed)
		{
			string SearchModeString = null;
			if (SearchMode == ServiceCompanySearchModes.Name){
				SearchModeString = "NAME";
			}
			return _databaseAccess.ExecuteDataSet(
				new ExecuteSettings { ReadOnly = true },
				"k2_search_subcontractors",
				new object[]{
					"OFF_Id", OFF_Id,
					"SearchMode", SearchModeString,
					"KeyWord", KeyWord,
					"DisplayTrashed", DisplayTrashed
					});
		}

		/// <summary>
		/// Uses the same mode mapping and parameters as SearchDeliveries, but calls
		/// k2_search_order_data_structure, passes its nullable dates through unchanged and returns
		/// Delivery objects instead of a DataSet. Its switch has no case for
		/// CustomerStatisticalGroupId, ServiceType, Option, the Exists modes, ExtraId1 to ExtraId5
		/// or Auto, so those reach the procedure as a null SearchMode.
		/// </summary>
		[MethodAccess(AOB_AccessObject.Search, ACL_AccessLevel.Read)]
		public List<Model.Order.Delivery> SearchOrderDataStructure(int OFF_Id, DeliverySearchModes SearchMode, string KeyWord, DateTime? DateFrom, DateTime? DateTo, bool DisplayTrashed, int REG_Id)
		{
			// The zip range parts default to empty strings, not null. Modes without a range, and
			// zip keywords without a dash, therefore send empty ZipCodeFrom and ZipCodeTo.
			string ZipCodeFrom = "";
			string ZipCodeTo = "";
			string SearchModeString = null;
			// Each case sets a fixed uppercase string. There is no default branch, so an unlisted
			// mode leaves SearchModeString null.
			switch (SearchMode) {
				case DeliverySearchModes.CustomerId:
					SearchModeString = "CUSTOMERID";
					break;

				case DeliverySearchModes.DeliveryId:
					SearchModeString = "DELIVERYID";
					break;

				case DeliverySearchModes.ShipmentId:
					SearchModeString = "SHIPMENTID";
					break;

				case DeliverySearchModes.PackageId:
					SearchModeString = "PACKAGEID";
					break;

				case DeliverySearchModes.FreightBill:
					SearchModeString = "FREIGHTBILL";
					break;

				case DeliverySearchModes.ServiceCompanyId:
					SearchModeString = "SERVICECOMPANYID";
					break;

				case DeliverySearchModes.ReceivedByEmployeeId:
					SearchModeString = "RECEIVEDBYEMPLOYEEID";
					break;

				case DeliverySearchModes.DispatchedByEmployeeId:
					SearchModeString = "DISPATCHEDBYEMPLOYEEID";
					break;

				case DeliverySearchModes.ScheduledDeliveriesByCustomerId:
					SearchModeString = "SCHEDULEDDELIVERIESBYCUSTOMERID";
					break;

				case DeliverySearchModes.ScheduledDeliveriesAll:
					SearchModeString = "SCHEDULEDDELIVERIESALL";
					break;

				case DeliverySearchModes.ScheduledDeliveriesChildren:
					SearchModeString = "SCHEDULEDDELIVERIESCHILDREN";
					break;

				case DeliverySearchModes.ProjectNumber:
					SearchModeString = "PROJECTNUMBER";
					break;
				case DeliverySearchModes.CustomerProject:
					SearchModeString = "CUSTOMERPROJECT";
					break;
				
				case DeliverySearchModes.DriverNumber:
					SearchModeString = "DRIVERNUMBER";
					break;
				case DeliverySearchModes.DriverId:
					SearchModeString = "DRIVERID";
					break;

				case DeliverySearchModes.VehicleNumber:
					SearchModeString = "VEHICLENUMBER";
					break;
				case DeliverySearchModes.VehicleId:
					SearchModeString = "VEHICLEID";
					break;

				case DeliverySearchModes.WithoutResource:
					SearchModeString = "WITHOUTRESOURCE";
					break;


				case DeliverySearchModes.ToBeInvoicedByCustomerId:
					SearchModeString = "TOBEINVOICEDBYCUSTOMERID";
					break;

				case DeliverySearchModes.ToBeInvoicedAll:
					SearchModeString = "TOBEINVOICEDALL";
					break;

				case DeliverySearchModes.InvoiceNumber:
					SearchModeString = "INVOICENUMBER";
					break;

				case DeliverySearchModes.CorrectionSuggestions:
					SearchModeString = "CORRECTIONSUGGESTIONS";
					break;

				case DeliverySearchModes.ZeroPriceToBeInvoiced:
					SearchModeString = "ZEROPRICETOBEINVOICED";
					break;

				case DeliverySearchModes.KilometerPriceToBeInvoiced:
					SearchModeString = "KILOMETERPRICETOBEINVOICED";
					break;

				case DeliverySearchModes.NotToBeInvoiced:
					SearchModeString = "NOTTOBEINVOICED";
					break;

				case DeliverySearchModes.FromAddressByCustomerId:
					SearchModeString = "FROMADDRESSBYCUSTOMERID";
					break;

				case DeliverySearchModes.ToAddressByCustomerId:
					SearchModeString = "TOADDRESSBYCUSTOMERID";
					break;

				case DeliverySearchModes.FromAddress:
					SearchModeString = "FROMADDRESS";
					break;

				// A dash in the keyword marks a zip range. For "1000-1999%" the dash is at index
				// 4, so ZipCodeFrom becomes "1000". ZipCodeTo is Substring(5, 10 - 4 - 1 = 5),
				// which is "1999%", and trimming the trailing '%' leaves "1999". Only the first
				// dash splits the range. KeyWord must not be null in this mode, because Contains
				// is called on it before any null handling.
				case DeliverySearchModes.FromAddressZipCode:
					if (KeyWord.Contains('-')) {
						ZipCodeFrom = KeyWord.Substring(0, KeyWord.IndexOf('-'));
						ZipCodeTo = KeyWord.Substring(KeyWord.IndexOf('-') + 1, KeyWord.Length - ZipCodeFrom.Length - 1).TrimEnd('%');
					}
					SearchModeString = "FROMZIPCODE";
					break;

				case DeliverySearchModes.FromAddressCity:
					SearchModeString = "FROMCITY";
					break;

				case DeliverySearchModes.ToAddress:
					SearchModeString = "TOADDRESS";
					break;

				// Splits the range the same way as the from-address zip case and fills the same
				// ZipCodeFrom and ZipCodeTo; only the mode string differs.
				case DeliverySearchModes.ToAddressZipCode:
					if (KeyWord.Contains('-')) {
						ZipCodeFrom = KeyWord.Substring(0, KeyWord.IndexOf('-'));
						ZipCodeTo = KeyWord.Substring(KeyWord.IndexOf('-') + 1, KeyWord.Length - ZipCodeFrom.Length - 1).TrimEnd('%');
					}
					SearchModeString = "TOZIPCODE";
					break;

				case DeliverySearchModes.ToAddressCity:
					SearchModeString = "TOCITY";
					break;

				case DeliverySearchModes.AllDeliveries:
					SearchModeString = "ALLDELIVERIES";
					break;

				case DeliverySearchModes.NoPriceToBeInvoiced:
					SearchModeString = "NOPRICETOBEINVOICED";
					break;

				case DeliverySearchModes.SendersReferenceNumber:
					SearchModeString = "SENDERSREFERENCENUMBER";
					break;

				case DeliverySearchModes.ReceiversReferenceNumber:
					SearchModeString = "RECEIVERSREFERENCENUMBER";
					break;

				case DeliverySearchModes.CollectionFreight:
					SearchModeString = "COLLECTIONFREIGHT";
					break;

				case DeliverySearchModes.NoPOD:
					SearchModeString = "NOPOD";
					break;

				case DeliverySearchModes.CollectionFreightChildren:
					SearchModeString = "COLLECTIONFREIGHTCHILDREN";
					break;

				case DeliverySearchModes.ContainerId:
					SearchModeString = "CONTAINERID";
					break;

				case DeliverySearchModes.Consignments:
					SearchModeString = "CONSIGNMENTS";
					break;

				case DeliverySearchModes.ConsignmentChildren:
					SearchModeString = "CONSIGNMENTCHILDREN";
					break;

				case DeliverySearchModes.MissedPackages:
					SearchModeString = "MISSEDPACKAGES";
					break;

				case DeliverySearchModes.MissedPackagesCustomerId:
					SearchModeString = "MISSEDPACKAGESCUSTOMERID";
					break;

				case DeliverySearchModes.MissedPackagesPackageId:
					SearchModeString = "MISSEDPACKAGESPACKAGEID";
					break;

				case DeliverySearchModes.MissedPackagesFreightBill:
					SearchModeString = "MISSEDPACKAGESFREIGHTBILL";
					break;

				case DeliverySearchModes.PriceItemsCode:
					SearchModeString = "PRICEITEMSCODE";
					break;

				case DeliverySearchModes.PriceItemsExtraId1:
					SearchModeString = "PRICEITEMSEXTRAID1";
					break;

				case DeliverySearchModes.PriceItemsExtraId2:
					SearchModeString = "PRICEITEMSEXTRAID2";
					break;

				case DeliverySearchModes.PriceItemsExtraId3:
					SearchModeString = "PRICEITEMSEXTRAID3";
					break;

				case DeliverySearchModes.PriceItemsExtraId4:
					SearchModeString = "PRICEITEMSEXTRAID4";
					break;

				case DeliverySearchModes.PriceItemsExtraId5:
					SearchModeString = "PRICEITEMSEXTRAID5";
					break;

				case DeliverySearchModes.PriceItemsExtraId6:
					SearchModeString = "PRICEITEMSEXTRAID6";
					break;

				case DeliverySearchModes.PriceItemsExtraId7:
					SearchModeString = "PRICEITEMSEXTRAID7";
					break;

				case DeliverySearchModes.PriceItemsExtraId8:
					SearchModeString = "PRICEITEMSEXTRAID8";
					break;

				case DeliverySearchModes.ExternalId:
					SearchModeString = "EXTERNALID";
					break;
                case DeliverySearchModes.Trail:
                    SearchModeString = "TRAIL";
	    		    break;
                case DeliverySearchModes.CompletedCorrections:
                    SearchModeString = "COMPLETEDCORRECTIONS";
                    break;
			}

			// KeyWord goes through Util.CheckForNullString, while the zip parts keep their
			// empty-string defaults and the nullable dates go to the procedure as they are.
			DataSet ds = _databaseAccess.ExecuteDataSet(
				new ExecuteSettings { ReadOnly = true },
				"k2_search_order_data_structure",
				new object[]{
							 "OFF_Id", OFF_Id,
							 "SearchMode", SearchModeString,
							 "KeyWord", Util.CheckForNullString(KeyWord),
							 "ZipCodeFrom", ZipCodeFrom,
							 "ZipCodeTo", ZipCodeTo,
							 "DateFrom", DateFrom,
							 "DateTo", DateTo,
							 "DisplayTrashed", DisplayTrashed,
							 "REG_Id", REG_Id
							 }
				);

			// The procedure's DataSet is not returned. LoadDeliveries builds the Delivery list
			// from it, so the columns the procedure returns must match what that loader reads.
			return OrderDataStructure.LoadDeliveries(ds);
		}

		/// <summary>
		/// Returns the raw DataSet from k2_search_deliveries and maps a larger set of modes than
		/// SearchOrderDataStructure, including CustomerStatisticalGroupId, ServiceType, Option, the
		/// Exists modes, ExtraId1 to ExtraId5 and Auto. Its dates are non-nullable DateTime values,
		/// which are converted with NullIfZeroOrEmpty when the call is built.
		/// </summary>
		[MethodAccess(AOB_AccessObject.Search, ACL_AccessLevel.Read)]
		public DataSet SearchDeliveries(int OFF_Id, DeliverySearchModes SearchMode, string KeyWord, DateTime DateFrom, DateTime DateTo, bool DisplayTrashed, int REG_Id)
		{
			string ZipCodeFrom = "";
			string ZipCodeTo = "";
			string SearchModeString = null;
			// A mode added to DeliverySearchModes needs a case here to send anything but null. If
			// the structured search should support it as well, SearchOrderDataStructure needs the
			// same case.
			switch (SearchMode) {
				case DeliverySearchModes.CustomerId:
					SearchModeString = "CUSTOMERID";
					break;

				case DeliverySearchModes.DeliveryId:
					SearchModeString = "DELIVERYID";
					break;

				case DeliverySearchModes.ShipmentId:
					SearchModeString = "SHIPMENTID";
					break;

				case DeliverySearchModes.PackageId:
					SearchModeString = "PACKAGEID";
					break;

				case DeliverySearchModes.FreightBill:
					SearchModeString = "FREIGHTBILL";
					break;

				case DeliverySearchModes.ServiceCompanyId:
					SearchModeString = "SERVICECOMPANYID";
					break;

				case DeliverySearchModes.CustomerStatisticalGroupId:
					SearchModeString = "CUSTOMERSTATISTICALGROUPID";
					break;

				case DeliverySearchModes.ReceivedByEmployeeId:
					SearchModeString = "RECEIVEDBYEMPLOYEEID";
					break;

				case DeliverySearchModes.DispatchedByEmployeeId:
					SearchModeString = "DISPATCHEDBYEMPLOYEEID";
					break;

				case DeliverySearchModes.ScheduledDeliveriesByCustomerId:
					SearchModeString = "SCHEDULEDDELIVERIESBYCUSTOMERID";
					break;

				case DeliverySearchModes.ScheduledDeliveriesAll:
					SearchModeString = "SCHEDULEDDELIVERIESALL";
					break;

				case DeliverySearchModes.ScheduledDeliveriesChildren:
					SearchModeString = "SCHEDULEDDELIVERIESCHILDREN";
					break;

				case DeliverySearchModes.ProjectNumber:
					SearchModeString = "PROJECTNUMBER";
					break;
				case DeliverySearchModes.CustomerProject:
					SearchModeString = "CUSTOMERPROJECT";
					break;
				
				case DeliverySearchModes.DriverNumber:
					SearchModeString = "DRIVERNUMBER";
					break;
				case DeliverySearchModes.DriverId:
					SearchModeString = "DRIVERID";
					break;

				case DeliverySearchModes.VehicleNumber:
					SearchModeString = "VEHICLENUMBER";
					break;
				case DeliverySearchModes.VehicleId:
					SearchModeString = "VEHICLEID";
					break;

				case DeliverySearchModes.WithoutResource:
					SearchModeString = "WITHOUTRESOURCE";
					break;

				case DeliverySearchModes.ToBeInvoicedByCustomerId:
					SearchModeString = "TOBEINVOICEDBYCUSTOMERID";
					break;

				case DeliverySearchModes.ToBeInvoicedAll:
					SearchModeString = "TOBEINVOICEDALL";
					break;

				case DeliverySearchModes.InvoiceNumber:
					SearchModeString = "INVOICENUMBER";
					break;

				case DeliverySearchModes.CorrectionSuggestions:
					SearchModeString = "CORRECTIONSUGGESTIONS";
					break;

				case DeliverySearchModes.ZeroPriceToBeInvoiced:
					SearchModeString = "ZEROPRICETOBEINVOICED";
					break;

				case DeliverySearchModes.KilometerPriceToBeInvoiced:
					SearchModeString = "KILOMETERPRICETOBEINVOICED";
					break;

				case DeliverySearchModes.NotToBeInvoiced:
					SearchModeString = "NOTTOBEINVOICED";
					break;

				case DeliverySearchModes.FromAddressByCustomerId:
					SearchModeString = "FROMADDRESSBYCUSTOMERID";
					break;

				case DeliverySearchModes.ToAddressByCustomerId:
					SearchModeString = "TOADDRESSBYCUSTOMERID";
					break;

				case DeliverySearchModes.FromAddress:
					SearchModeString = "FROMADDRESS";
					break;

				// Splits the zip range as in SearchOrderDataStructure: "1000-1999%" gives
				// ZipCodeFrom "1000" and ZipCodeTo "1999". A keyword without a dash leaves both
				// parts empty and reaches the procedure only as KeyWord.
				case DeliverySearchModes.FromAddressZipCode:
					if (KeyWord.Contains('-')) {
						ZipCodeFrom = KeyWord.Substring(0, KeyWord.IndexOf('-'));
						ZipCodeTo = KeyWord.Substring(KeyWord.IndexOf('-') + 1, KeyWord.Length - ZipCodeFrom.Length - 1).TrimEnd('%');
					}
					SearchModeString = "FROMZIPCODE";
					break;

				case DeliverySearchModes.FromAddressCity:
					SearchModeString = "FROMCITY";
					break;

				case DeliverySearchModes.ToAddress:
					SearchModeString = "TOADDRESS";
					break;

				case DeliverySearchModes.ToAddressZipCode:
					if (KeyWord.Contains('-')) {
						ZipCodeFrom = KeyWord.Substring(0, KeyWord.IndexOf('-'));
						ZipCodeTo = KeyWord.Substring(KeyWord.IndexOf('-') + 1, KeyWord.Length - ZipCodeFrom.Length - 1).TrimEnd('%');
					}
					SearchModeString = "TOZIPCODE";
					break;

				case DeliverySearchModes.ToAddressCity:
					SearchModeString = "TOCITY";
					break;

				case DeliverySearchModes.AllDeliveries:
					SearchModeString = "ALLDELIVERIES";
					break;

				case DeliverySearchModes.NoPriceToBeInvoiced:
					SearchModeString = "NOPRICETOBEINVOICED";
					break;

				case DeliverySearchModes.SendersReferenceNumber:
					SearchModeString = "SENDERSREFERENCENUMBER";
					break;

				case DeliverySearchModes.ReceiversReferenceNumber:
					SearchModeString = "RECEIVERSREFERENCENUMBER";
					break;

				case DeliverySearchModes.CollectionFreight:
					SearchModeString = "COLLECTIONFREIGHT";
					break;

				case DeliverySearchModes.NoPOD:
					SearchModeString = "NOPOD";
					break;

				case DeliverySearchModes.CollectionFreightChildren:
					SearchModeString = "COLLECTIONFREIGHTCHILDREN";
					break;

				case DeliverySearchModes.ContainerId:
					SearchModeString = "CONTAINERID";
					break;

				case DeliverySearchModes.Consignments:
					SearchModeString = "CONSIGNMENTS";
					break;

				case DeliverySearchModes.ConsignmentChildren:
					SearchModeString = "CONSIGNMENTCHILDREN";
					break;

				case DeliverySearchModes.MissedPackages:
					SearchModeString = "MISSEDPACKAGES";
					break;

				case DeliverySearchModes.MissedPackagesCustomerId:
					SearchModeString = "MISSEDPACKAGESCUSTOMERID";
					break;

				case DeliverySearchModes.MissedPackagesPackageId:
					SearchModeString = "MISSEDPACKAGESPACKAGEID";
					break;

				case DeliverySearchModes.MissedPackagesFreightBill:
					SearchModeString = "MISSEDPACKAGESFREIGHTBILL";
					break;

				case DeliverySearchModes.PriceItemsCode:
					SearchModeString = "PRICEITEMSCODE";
					break;

				case DeliverySearchModes.PriceItemsExtraId1:
					SearchModeString = "PRICEITEMSEXTRAID1";
					break;

				case DeliverySearchModes.PriceItemsExtraId2:
					SearchModeString = "PRICEITEMSEXTRAID2";
					break;

				case DeliverySearchModes.PriceItemsExtraId3:
					SearchModeString = "PRICEITEMSEXTRAID3";
					break;

				case DeliverySearchModes.PriceItemsExtraId4:
					SearchModeString = "PRICEITEMSEXTRAID4";
					break;

				case DeliverySearchModes.PriceItemsExtraId5:
					SearchModeString = "PRICEITEMSEXTRAID5";
					break;

				case DeliverySearchModes.PriceItemsExtraId6:
					SearchModeString = "PRICEITEMSEXTRAID6";
					break;

				case DeliverySearchModes.PriceItemsExtraId7:
					SearchModeString = "PRICEITEMSEXTRAID7";
					break;

				case DeliverySearchModes.PriceItemsExtraId8:
					SearchModeString = "PRICEITEMSEXTRAID8";
					break;

				case DeliverySearchModes.ExternalId:
					SearchModeString = "EXTERNALID";
					break;
				
				case DeliverySearchModes.Trail:
                    SearchModeString = "TRAIL";
                    break;
				
				case DeliverySearchModes.ServiceType:
                    SearchModeString = "SERVICETYPE";
                    break;
				
				case DeliverySearchModes.Option:
                    SearchModeString = "OPTION";
                    break;

				case DeliverySearchModes.ExtrasExists:
                    SearchModeString = "EXTRASEXISTS";
                    break;

				case DeliverySearchModes.DirectExpensesExists:
                    SearchModeString = "DIRECTEXPENSESEXISTS";
                    break;
					
				case DeliverySearchModes.CompletedCorrections:
                    SearchModeString = "COMPLETEDCORRECTIONS";
                    break;
				
				case DeliverySearchModes.ExtraId1:
                    SearchModeString = "EXTRAID1";
                    break;
				
				case DeliverySearchModes.ExtraId2:
                    SearchModeString = "EXTRAID2";
                    break;
					
				case DeliverySearchModes.ExtraId3:
                    SearchModeString = "EXTRAID3";
                    break;
					
				case DeliverySearchModes.ExtraId4:
                    SearchModeString = "EXTRAID4";
                    break;
					
				case DeliverySearchModes.ExtraId5:
                    SearchModeString = "EXTRAID5";
                    break;

				case DeliverySearchModes.Auto:
					SearchModeString = "AUTO";
					break;
			}

			// Both dates go through _databaseAccess.NullIfZeroOrEmpty instead of being sent
			// directly, because a DateTime parameter here cannot itself be null.
			return _databaseAccess.ExecuteDataSet(
				new ExecuteSettings { ReadOnly = true },
				"k2_search_deliveries",
				new object[]{
							 "OFF_Id", OFF_Id,
							 "SearchMode", SearchModeString,
							 "KeyWord", Util.CheckForNullString(KeyWord),
							 "ZipCodeFrom", ZipCodeFrom,
							 "ZipCodeTo", ZipCodeTo,
							 "DateFrom", _databaseAccess.NullIfZeroOrEmpty(DateFrom),
							 "DateTo", _databaseAccess.NullIfZeroOrEmpty(DateTo),
							 "DisplayTrashed", DisplayTrashed,
							 "REG_Id", REG_Id
							 }
				);
		}

		/// <summary>
		/// Has no mode parameter, so the keyword alone drives
		/// k2_search_customer_statistical_groups. Like the subcontractor search, it passes no
		/// REG_Id.
		/// </summary>
		[MethodAccess(AOB_AccessObject.Search, ACL_AccessLevel.Read)]
		public DataSet SearchCustomerStatisticalGroup(int OFF_Id, string KeyWord, bool DisplayTrashed)
		{
			return _databaseAccess.ExecuteDataSet(
				new ExecuteSettings { ReadOnly = true },
				"k2_search_customer_statistical_groups",
				new object[]{
					"OFF_Id", OFF_Id,
					"KeyWord", KeyWord,
					"DisplayTrashed", DisplayTrashed
					});
		}
	}
}
