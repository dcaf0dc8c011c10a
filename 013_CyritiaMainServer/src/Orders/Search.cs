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
	/// <summary>
	/// Each public method runs one stored procedure and passes its arguments as name/value pairs,
	/// so every parameter name string has to match the procedure's parameter exactly.
	/// </summary>
	public class Search : ISearch, IDatabaseAccesssProperty
	{
		readonly IDatabaseAccess _databaseAccess;
		public IDatabaseAccess DatabaseAccess {
			get { return _databaseAccess; }
		}
		public Search(IDatabaseAccess databaseAccess)
		{
			_databaseAccess = databaseAccess;
		}
		/// <summary>
		/// Every search in this class is marked as a read on the SEARCH access object and runs with
		/// ReadOnly set.
		/// </summary>
		[MethodAccess(AOB_AccessObject.Search, ACL_AccessLevel.Read)]
		public DataSet SearchCustomers(int OFF_Id, CustomerSearchModes SearchMode, string KeyWord, bool DisplayTrashed, bool PayingCustomersOnly, int REG_Id)
		{
			// The search mode is sent as the enum member name in upper case, so renaming a
			// CustomerSearchModes member changes the value the procedure receives.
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
		[MethodAccess(AOB_AccessObject.Search, ACL_AccessLevel.Read)]
		public DataSet SearchEmployees(int OFF_Id, EmployeeSearchModes SearchMode, string KeyWord, bool DisplayTrashed, int REG_Id)
		{
			// Only the three listed modes get a string; any other EmployeeSearchModes value leaves
			// this null, and null is what gets sent as SearchMode.
			string SearchModeString = null;
			switch (SearchMode) {
				case EmployeeSearchModes.NAME:
					SearchModeString = "NAME";
					break;
				case EmployeeSearchModes.FIRSTNAME:
					SearchModeString = "FIRSTNAME";
					break;
				case EmployeeSearchModes.LASTNAME:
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
		[MethodAccess(AOB_AccessObject.Search, ACL_AccessLevel.Read)]
		public DataSet SearchSubcontractors(int OFF_Id, ServiceCompanySearchModes SearchMode, string KeyWord, bool DisplayTrashed)
		{
			// NAME is the only mode mapped here; any other value sends a null SearchMode.
			string SearchModeString = null;
			if (SearchMode == ServiceCompanySearchModes.NAME){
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
		/// Returns deliveries built by OrderDataStructure.LoadDeliveries instead of a raw DataSet.
		/// The date bounds are nullable and are passed through unchanged.
		/// </summary>
		[MethodAccess(AOB_AccessObject.Search, ACL_AccessLevel.Read)]
		public List<Model.Order.Delivery> SearchOrderDataStructure(int OFF_Id, DeliverySearchModes SearchMode, string KeyWord, DateTime? DateFrom, DateTime? DateTo, bool DisplayTrashed, int REG_Id)
		{
			// The zip bounds stay empty unless a zip-code mode finds a range in KeyWord; every
			// other mode sends empty strings.
			string ZipCodeFrom = "";
			string ZipCodeTo = "";
			// Each case sends the member's own name. A mode missing from this switch leaves
			// SearchModeString null, which then reaches the procedure as the mode.
			// CUSTOMERSTATISTICALGROUPID, SERVICETYPE, OPTION, EXTRASEXISTS, DIRECTEXPENSESEXISTS,
			// the EXTRAID cases and AUTO are handled only in SearchDeliveries.
			string SearchModeString = null;
			switch (SearchMode) {
				case DeliverySearchModes.CUSTOMERID:
					SearchModeString = "CUSTOMERID";
					break;

				case DeliverySearchModes.DELIVERYID:
					SearchModeString = "DELIVERYID";
					break;

				case DeliverySearchModes.SHIPMENTID:
					SearchModeString = "SHIPMENTID";
					break;

				case DeliverySearchModes.PACKAGEID:
					SearchModeString = "PACKAGEID";
					break;

				case DeliverySearchModes.FREIGHTBILL:
					SearchModeString = "FREIGHTBILL";
					break;

				case DeliverySearchModes.SERVICECOMPANYID:
					SearchModeString = "SERVICECOMPANYID";
					break;

				case DeliverySearchModes.RECEIVEDBYEMPLOYEEID:
					SearchModeString = "RECEIVEDBYEMPLOYEEID";
					break;

				case DeliverySearchModes.DISPATCHEDBYEMPLOYEEID:
					SearchModeString = "DISPATCHEDBYEMPLOYEEID";
					break;

				case DeliverySearchModes.SCHEDULEDDELIVERIESBYCUSTOMERID:
					SearchModeString = "SCHEDULEDDELIVERIESBYCUSTOMERID";
					break;

				case DeliverySearchModes.SCHEDULEDDELIVERIESALL:
					SearchModeString = "SCHEDULEDDELIVERIESALL";
					break;

				case DeliverySearchModes.SCHEDULEDDELIVERIESCHILDREN:
					SearchModeString = "SCHEDULEDDELIVERIESCHILDREN";
					break;

				case DeliverySearchModes.PROJECTNUMBER:
					SearchModeString = "PROJECTNUMBER";
					break;
				case DeliverySearchModes.CUSTOMERPROJECT:
					SearchModeString = "CUSTOMERPROJECT";
					break;
				
				case DeliverySearchModes.DRIVERNUMBER:
					SearchModeString = "DRIVERNUMBER";
					break;
				case DeliverySearchModes.DRIVERID:
					SearchModeString = "DRIVERID";
					break;

				case DeliverySearchModes.VEHICLENUMBER:
					SearchModeString = "VEHICLENUMBER";
					break;
				case DeliverySearchModes.VEHICLEID:
					SearchModeString = "VEHICLEID";
					break;

				case DeliverySearchModes.WITHOUTRESOURCE:
					SearchModeString = "WITHOUTRESOURCE";
					break;


				case DeliverySearchModes.TOBEINVOICEDBYCUSTOMERID:
					SearchModeString = "TOBEINVOICEDBYCUSTOMERID";
					break;

				case DeliverySearchModes.TOBEINVOICEDALL:
					SearchModeString = "TOBEINVOICEDALL";
					break;

				case DeliverySearchModes.INVOICENUMBER:
					SearchModeString = "INVOICENUMBER";
					break;

				case DeliverySearchModes.CORRECTIONSUGGESTIONS:
					SearchModeString = "CORRECTIONSUGGESTIONS";
					break;

				case DeliverySearchModes.ZEROPRICETOBEINVOICED:
					SearchModeString = "ZEROPRICETOBEINVOICED";
					break;

				case DeliverySearchModes.KILOMETERPRICETOBEINVOICED:
					SearchModeString = "KILOMETERPRICETOBEINVOICED";
					break;

				case DeliverySearchModes.NOTTOBEINVOICED:
					SearchModeString = "NOTTOBEINVOICED";
					break;

				case DeliverySearchModes.FROMADDRESSBYCUSTOMERID:
					SearchModeString = "FROMADDRESSBYCUSTOMERID";
					break;

				case DeliverySearchModes.TOADDRESSBYCUSTOMERID:
					SearchModeString = "TOADDRESSBYCUSTOMERID";
					break;

				case DeliverySearchModes.FROMADDRESS:
					SearchModeString = "FROMADDRESS";
					break;

				// A range is split at the first '-'. For "1000-1999%", ZipCodeFrom is "1000" and
				// ZipCodeTo is "1999", with trailing '%' removed. Without a '-', both bounds stay
				// empty and KeyWord is sent as it is.
				case DeliverySearchModes.FROMZIPCODE:
					// KeyWord is dereferenced here before the null check that happens further
					// down, so a null KeyWord in this mode throws.
					if (KeyWord.Contains('-')) {
						ZipCodeFrom = KeyWord.Substring(0, KeyWord.IndexOf('-'));
						// The length is the total minus the prefix and the dash, so the rest of
						// the string up to its end is taken. For "10-20", that is 5 - 2 - 1 = 2
						// characters: "20".
						ZipCodeTo = KeyWord.Substring(KeyWord.IndexOf('-') + 1, KeyWord.Length - ZipCodeFrom.Length - 1).TrimEnd('%');
					}
					SearchModeString = "FROMZIPCODE";
					break;

				case DeliverySearchModes.FROMCITY:
					SearchModeString = "FROMCITY";
					break;

				case DeliverySearchModes.TOADDRESS:
					SearchModeString = "TOADDRESS";
					break;

				// This splits the range the same way as FROMZIPCODE. The mode string alone tells
				// the procedure whether the bounds apply to the sender or the receiver address.
				case DeliverySearchModes.TOZIPCODE:
					if (KeyWord.Contains('-')) {
						ZipCodeFrom = KeyWord.Substring(0, KeyWord.IndexOf('-'));
						ZipCodeTo = KeyWord.Substring(KeyWord.IndexOf('-') + 1, KeyWord.Length - ZipCodeFrom.Length - 1).TrimEnd('%');
					}
					SearchModeString = "TOZIPCODE";
					break;

				case DeliverySearchModes.TOCITY:
					SearchModeString = "TOCITY";
					break;

				case DeliverySearchModes.ALLDELIVERIES:
					SearchModeString = "ALLDELIVERIES";
					break;

				case DeliverySearchModes.NOPRICETOBEINVOICED:
					SearchModeString = "NOPRICETOBEINVOICED";
					break;

				case DeliverySearchModes.SENDERSREFERENCENUMBER:
					SearchModeString = "SENDERSREFERENCENUMBER";
					break;

				case DeliverySearchModes.RECEIVERSREFERENCENUMBER:
					SearchModeString = "RECEIVERSREFERENCENUMBER";
					break;

				case DeliverySearchModes.COLLECTIONFREIGHT:
					SearchModeString = "COLLECTIONFREIGHT";
					break;

				case DeliverySearchModes.NOPOD:
					SearchModeString = "NOPOD";
					break;

				case DeliverySearchModes.COLLECTIONFREIGHTCHILDREN:
					SearchModeString = "COLLECTIONFREIGHTCHILDREN";
					break;

				case DeliverySearchModes.CONTAINERID:
					SearchModeString = "CONTAINERID";
					break;

				case DeliverySearchModes.CONSIGNMENTS:
					SearchModeString = "CONSIGNMENTS";
					break;

				case DeliverySearchModes.CONSIGNMENTCHILDREN:
					SearchModeString = "CONSIGNMENTCHILDREN";
					break;

				case DeliverySearchModes.MISSEDPACKAGES:
					SearchModeString = "MISSEDPACKAGES";
					break;

				case DeliverySearchModes.MISSEDPACKAGESCUSTOMERID:
					SearchModeString = "MISSEDPACKAGESCUSTOMERID";
					break;

				case DeliverySearchModes.MISSEDPACKAGESPACKAGEID:
					SearchModeString = "MISSEDPACKAGESPACKAGEID";
					break;

				case DeliverySearchModes.MISSEDPACKAGESFREIGHTBILL:
					SearchModeString = "MISSEDPACKAGESFREIGHTBILL";
					break;

				case DeliverySearchModes.PRICEITEMSCODE:
					SearchModeString = "PRICEITEMSCODE";
					break;

				case DeliverySearchModes.PRICEITEMSEXTRAID1:
					SearchModeString = "PRICEITEMSEXTRAID1";
					break;

				case DeliverySearchModes.PRICEITEMSEXTRAID2:
					SearchModeString = "PRICEITEMSEXTRAID2";
					break;

				case DeliverySearchModes.PRICEITEMSEXTRAID3:
					SearchModeString = "PRICEITEMSEXTRAID3";
					break;

				case DeliverySearchModes.PRICEITEMSEXTRAID4:
					SearchModeString = "PRICEITEMSEXTRAID4";
					break;

				case DeliverySearchModes.PRICEITEMSEXTRAID5:
					SearchModeString = "PRICEITEMSEXTRAID5";
					break;

				case DeliverySearchModes.PRICEITEMSEXTRAID6:
					SearchModeString = "PRICEITEMSEXTRAID6";
					break;

				case DeliverySearchModes.PRICEITEMSEXTRAID7:
					SearchModeString = "PRICEITEMSEXTRAID7";
					break;

				case DeliverySearchModes.PRICEITEMSEXTRAID8:
					SearchModeString = "PRICEITEMSEXTRAID8";
					break;

				case DeliverySearchModes.EXTERNALID:
					SearchModeString = "EXTERNALID";
					break;
                case DeliverySearchModes.TRAIL:
                    SearchModeString = "TRAIL";
	    		    break;
                case DeliverySearchModes.COMPLETEDCORRECTIONS:
                    SearchModeString = "COMPLETEDCORRECTIONS";
                    break;
			}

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

			// The DataSet is converted to delivery models here, so the procedure's result shape
			// has to match what LoadDeliveries expects.
			return OrderDataStructure.LoadDeliveries(ds);
		}

		/// <summary>
		/// Same as SearchOrderDataStructure but returns the raw DataSet. The dates are non-nullable
		/// here, and the mode switch covers more members.
		/// </summary>
		[MethodAccess(AOB_AccessObject.Search, ACL_AccessLevel.Read)]
		public DataSet SearchDeliveries(int OFF_Id, DeliverySearchModes SearchMode, string KeyWord, DateTime DateFrom, DateTime DateTo, bool DisplayTrashed, int REG_Id)
		{
			// The zip bounds default to empty and are set only by the FROMZIPCODE or TOZIPCODE
			// range split.
			string ZipCodeFrom = "";
			string ZipCodeTo = "";
			// Any DeliverySearchModes member without a case below sends a null mode.
			string SearchModeString = null;
			switch (SearchMode) {
				case DeliverySearchModes.CUSTOMERID:
					SearchModeString = "CUSTOMERID";
					break;

				case DeliverySearchModes.DELIVERYID:
					SearchModeString = "DELIVERYID";
					break;

				case DeliverySearchModes.SHIPMENTID:
					SearchModeString = "SHIPMENTID";
					break;

				case DeliverySearchModes.PACKAGEID:
					SearchModeString = "PACKAGEID";
					break;

				case DeliverySearchModes.FREIGHTBILL:
					SearchModeString = "FREIGHTBILL";
					break;

				case DeliverySearchModes.SERVICECOMPANYID:
					SearchModeString = "SERVICECOMPANYID";
					break;

				case DeliverySearchModes.CUSTOMERSTATISTICALGROUPID:
					SearchModeString = "CUSTOMERSTATISTICALGROUPID";
					break;

				case DeliverySearchModes.RECEIVEDBYEMPLOYEEID:
					SearchModeString = "RECEIVEDBYEMPLOYEEID";
					break;

				case DeliverySearchModes.DISPATCHEDBYEMPLOYEEID:
					SearchModeString = "DISPATCHEDBYEMPLOYEEID";
					break;

				case DeliverySearchModes.SCHEDULEDDELIVERIESBYCUSTOMERID:
					SearchModeString = "SCHEDULEDDELIVERIESBYCUSTOMERID";
					break;

				case DeliverySearchModes.SCHEDULEDDELIVERIESALL:
					SearchModeString = "SCHEDULEDDELIVERIESALL";
					break;

				case DeliverySearchModes.SCHEDULEDDELIVERIESCHILDREN:
					SearchModeString = "SCHEDULEDDELIVERIESCHILDREN";
					break;

				case DeliverySearchModes.PROJECTNUMBER:
					SearchModeString = "PROJECTNUMBER";
					break;
				case DeliverySearchModes.CUSTOMERPROJECT:
					SearchModeString = "CUSTOMERPROJECT";
					break;
				
				case DeliverySearchModes.DRIVERNUMBER:
					SearchModeString = "DRIVERNUMBER";
					break;
				case DeliverySearchModes.DRIVERID:
					SearchModeString = "DRIVERID";
					break;

				case DeliverySearchModes.VEHICLENUMBER:
					SearchModeString = "VEHICLENUMBER";
					break;
				case DeliverySearchModes.VEHICLEID:
					SearchModeString = "VEHICLEID";
					break;

				case DeliverySearchModes.WITHOUTRESOURCE:
					SearchModeString = "WITHOUTRESOURCE";
					break;

				case DeliverySearchModes.TOBEINVOICEDBYCUSTOMERID:
					SearchModeString = "TOBEINVOICEDBYCUSTOMERID";
					break;

				case DeliverySearchModes.TOBEINVOICEDALL:
					SearchModeString = "TOBEINVOICEDALL";
					break;

				case DeliverySearchModes.INVOICENUMBER:
					SearchModeString = "INVOICENUMBER";
					break;

				case DeliverySearchModes.CORRECTIONSUGGESTIONS:
					SearchModeString = "CORRECTIONSUGGESTIONS";
					break;

				case DeliverySearchModes.ZEROPRICETOBEINVOICED:
					SearchModeString = "ZEROPRICETOBEINVOICED";
					break;

				case DeliverySearchModes.KILOMETERPRICETOBEINVOICED:
					SearchModeString = "KILOMETERPRICETOBEINVOICED";
					break;

				case DeliverySearchModes.NOTTOBEINVOICED:
					SearchModeString = "NOTTOBEINVOICED";
					break;

				case DeliverySearchModes.FROMADDRESSBYCUSTOMERID:
					SearchModeString = "FROMADDRESSBYCUSTOMERID";
					break;

				case DeliverySearchModes.TOADDRESSBYCUSTOMERID:
					SearchModeString = "TOADDRESSBYCUSTOMERID";
					break;

				case DeliverySearchModes.FROMADDRESS:
					SearchModeString = "FROMADDRESS";
					break;

				// This is the same '-' split as in SearchOrderDataStructure, so a null KeyWord
				// also throws here.
				case DeliverySearchModes.FROMZIPCODE:
					if (KeyWord.Contains('-')) {
						ZipCodeFrom = KeyWord.Substring(0, KeyWord.IndexOf('-'));
						ZipCodeTo = KeyWord.Substring(KeyWord.IndexOf('-') + 1, KeyWord.Length - ZipCodeFrom.Length - 1).TrimEnd('%');
					}
					SearchModeString = "FROMZIPCODE";
					break;

				case DeliverySearchModes.FROMCITY:
					SearchModeString = "FROMCITY";
					break;

				case DeliverySearchModes.TOADDRESS:
					SearchModeString = "TOADDRESS";
					break;

				case DeliverySearchModes.TOZIPCODE:
					if (KeyWord.Contains('-')) {
						ZipCodeFrom = KeyWord.Substring(0, KeyWord.IndexOf('-'));
						ZipCodeTo = KeyWord.Substring(KeyWord.IndexOf('-') + 1, KeyWord.Length - ZipCodeFrom.Length - 1).TrimEnd('%');
					}
					SearchModeString = "TOZIPCODE";
					break;

				case DeliverySearchModes.TOCITY:
					SearchModeString = "TOCITY";
					break;

				case DeliverySearchModes.ALLDELIVERIES:
					SearchModeString = "ALLDELIVERIES";
					break;

				case DeliverySearchModes.NOPRICETOBEINVOICED:
					SearchModeString = "NOPRICETOBEINVOICED";
					break;

				case DeliverySearchModes.SENDERSREFERENCENUMBER:
					SearchModeString = "SENDERSREFERENCENUMBER";
					break;

				case DeliverySearchModes.RECEIVERSREFERENCENUMBER:
					SearchModeString = "RECEIVERSREFERENCENUMBER";
					break;

				case DeliverySearchModes.COLLECTIONFREIGHT:
					SearchModeString = "COLLECTIONFREIGHT";
					break;

				case DeliverySearchModes.NOPOD:
					SearchModeString = "NOPOD";
					break;

				case DeliverySearchModes.COLLECTIONFREIGHTCHILDREN:
					SearchModeString = "COLLECTIONFREIGHTCHILDREN";
					break;

				case DeliverySearchModes.CONTAINERID:
					SearchModeString = "CONTAINERID";
					break;

				case DeliverySearchModes.CONSIGNMENTS:
					SearchModeString = "CONSIGNMENTS";
					break;

				case DeliverySearchModes.CONSIGNMENTCHILDREN:
					SearchModeString = "CONSIGNMENTCHILDREN";
					break;

				case DeliverySearchModes.MISSEDPACKAGES:
					SearchModeString = "MISSEDPACKAGES";
					break;

				case DeliverySearchModes.MISSEDPACKAGESCUSTOMERID:
					SearchModeString = "MISSEDPACKAGESCUSTOMERID";
					break;

				case DeliverySearchModes.MISSEDPACKAGESPACKAGEID:
					SearchModeString = "MISSEDPACKAGESPACKAGEID";
					break;

				case DeliverySearchModes.MISSEDPACKAGESFREIGHTBILL:
					SearchModeString = "MISSEDPACKAGESFREIGHTBILL";
					break;

				case DeliverySearchModes.PRICEITEMSCODE:
					SearchModeString = "PRICEITEMSCODE";
					break;

				case DeliverySearchModes.PRICEITEMSEXTRAID1:
					SearchModeString = "PRICEITEMSEXTRAID1";
					break;

				case DeliverySearchModes.PRICEITEMSEXTRAID2:
					SearchModeString = "PRICEITEMSEXTRAID2";
					break;

				case DeliverySearchModes.PRICEITEMSEXTRAID3:
					SearchModeString = "PRICEITEMSEXTRAID3";
					break;

				case DeliverySearchModes.PRICEITEMSEXTRAID4:
					SearchModeString = "PRICEITEMSEXTRAID4";
					break;

				case DeliverySearchModes.PRICEITEMSEXTRAID5:
					SearchModeString = "PRICEITEMSEXTRAID5";
					break;

				case DeliverySearchModes.PRICEITEMSEXTRAID6:
					SearchModeString = "PRICEITEMSEXTRAID6";
					break;

				case DeliverySearchModes.PRICEITEMSEXTRAID7:
					SearchModeString = "PRICEITEMSEXTRAID7";
					break;

				case DeliverySearchModes.PRICEITEMSEXTRAID8:
					SearchModeString = "PRICEITEMSEXTRAID8";
					break;

				case DeliverySearchModes.EXTERNALID:
					SearchModeString = "EXTERNALID";
					break;
				
				case DeliverySearchModes.TRAIL:
                    SearchModeString = "TRAIL";
                    break;
				
				case DeliverySearchModes.SERVICETYPE:
                    SearchModeString = "SERVICETYPE";
                    break;
				
				case DeliverySearchModes.OPTION:
                    SearchModeString = "OPTION";
                    break;

				case DeliverySearchModes.EXTRASEXISTS:
                    SearchModeString = "EXTRASEXISTS";
                    break;

				case DeliverySearchModes.DIRECTEXPENSESEXISTS:
                    SearchModeString = "DIRECTEXPENSESEXISTS";
                    break;
					
				case DeliverySearchModes.COMPLETEDCORRECTIONS:
                    SearchModeString = "COMPLETEDCORRECTIONS";
                    break;
				
				case DeliverySearchModes.EXTRAID1:
                    SearchModeString = "EXTRAID1";
                    break;
				
				case DeliverySearchModes.EXTRAID2:
                    SearchModeString = "EXTRAID2";
                    break;
					
				case DeliverySearchModes.EXTRAID3:
                    SearchModeString = "EXTRAID3";
                    break;
					
				case DeliverySearchModes.EXTRAID4:
                    SearchModeString = "EXTRAID4";
                    break;
					
				case DeliverySearchModes.EXTRAID5:
                    SearchModeString = "EXTRAID5";
                    break;

				case DeliverySearchModes.AUTO:
					SearchModeString = "AUTO";
					break;
			}

			// The dates are sent through NullIfZeroOrEmpty, so that helper decides which DateTime
			// values reach the procedure as null.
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
		/// KeyWord is passed unchanged here, with no null-string check applied.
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
