/*
 * Wraps pricing lookups behind IPrice, each method running one stored procedure through the
 * injected IDatabaseAccess. Scalar lookups, covering prices, factors, zone, district and tariff
 * ids and the address checks, pass ExecuteScalar's result through a Util.CheckForNull helper for
 * decimal, int or bool. List lookups feed the result into the private static GetPrices, which
 * loads one OrderPrice per row of the first table. The remaining methods hand back the DataSet as
 * is, and only the resource-value query runs with custom execution settings.
 */
using System.Collections.Generic;
using System.Data;
using NodaTime;

using Cyritia.Main.Model;
using Cyritia.Main.Model.AutoDispatch;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Prices;
using Cyritia.Main.Utility;
using OrderPrice = Cyritia.Main.Model.Order.Price;

namespace Cyritia.Main.Server.Prices {
	public class Price : IPrice, IDatabaseAccesssProperty {
		private readonly IDatabaseAccess _databaseAccess;
		public IDatabaseAccess DatabaseAccess { get { return _databaseAccess; } }
		/// <summary>
		/// The DatabaseAccess property returns this same stored instance, so the class and anything
		/// reading the property share one IDatabaseAccess.
		/// </summary>
		public Price(IDatabaseAccess databaseAccess) {
			_databaseAccess = databaseAccess;
		}

		/// <summary>
		/// The decimal comes from Util.CheckForNullDecimal over the procedure's scalar; this method
		/// does no arithmetic of its own.
		/// </summary>
		[MethodAccess(AOB_AccessObject.Common_self, ACL_AccessLevel.Read)]
		[MethodAccess(AOB_AccessObject.Price, ACL_AccessLevel.Select)]
		public decimal GetTrashPrice(int OFF_Id, int PCO_Id) {
			return Util.CheckForNullDecimal(_databaseAccess.ExecuteScalar("k2_pr_get_trash_price"
				, "OFF_Id", OFF_Id
				, "PCO_Id", PCO_Id
			));
		}

		[MethodAccess(AOB_AccessObject.Common_self, ACL_AccessLevel.Read)]
		[MethodAccess(AOB_AccessObject.Route, ACL_AccessLevel.Select)]
		[MethodAccess(AOB_AccessObject.Price, ACL_AccessLevel.Select)]
		public DataSet GetAddServiceBasePrice(int OFF_Id, int PLI_Id, int PAT_Id) {
			return _databaseAccess.ExecuteDataSet("k2_pr_get_add_service_base_price"
				, "OFF_Id", OFF_Id
				, "PLI_Id", PLI_Id
				, "PAT_Id", PAT_Id
			);
		}

		[MethodAccess(AOB_AccessObject.Common_self, ACL_AccessLevel.Read)]
		[MethodAccess(AOB_AccessObject.Price, ACL_AccessLevel.Select)]
		public DataSet GetDeliveryOptionPrice(int OFF_Id, int PLI_Id, int DEO_Id) {
			return _databaseAccess.ExecuteDataSet("k2_pr_get_delivery_option_price"
				, "OFF_Id", OFF_Id
				, "PLI_Id", PLI_Id
				, "DEO_Id", DEO_Id
			);
		}

		/// <summary>
		/// Every nullable id and quantity is forwarded unchanged, null included, so the caller
		/// decides which filters apply. The two MultipleResultsUnit flags travel alongside
		/// UnitQuantity1 and UnitQuantity2, the argument date goes out under the name Date, and the
		/// rows come back as an unmapped DataSet.
		/// </summary>
		[MethodAccess(AOB_AccessObject.Common_self, ACL_AccessLevel.Read)]
		[MethodAccess(AOB_AccessObject.Price, ACL_AccessLevel.Select)]
		[MethodAccess(AOB_AccessObject.PriceZoneMatrix, ACL_AccessLevel.Read)]
		public DataSet GetGenericPrice(int OFF_Id, int PCC_Id, LocalDate date, int? PZO_Id_From, int? PZO_Id_To, int? PZO_Id_Address, int? HUB_Id_From, int? HUB_Id_To, int? HUB_Id_Address, int? PVT_Id, int? MAS_Id, int? RDI_Id_From, int? RDI_Id_To, int? RDI_Id_Address, int? TAR_Id, int? PRO_Id, int? ADT_Id, decimal? UnitQuantity1, decimal? UnitQuantity2, bool MultipleResultsUnit1, bool MultipleResultsUnit2) {
			return _databaseAccess.ExecuteDataSet("k2_pr_get_generic_price"
				, "OFF_Id", OFF_Id
				, "PCC_Id", PCC_Id
				, "Date", date
				, "PZO_Id_From", PZO_Id_From
				, "PZO_Id_To", PZO_Id_To
				, "PZO_Id_Address", PZO_Id_Address
				, "HUB_Id_From", HUB_Id_From
				, "HUB_Id_To", HUB_Id_To
				, "HUB_Id_Address", HUB_Id_Address
				, "PVT_Id", PVT_Id
				, "MAS_Id", MAS_Id
				, "RDI_Id_From", RDI_Id_From
				, "RDI_Id_To", RDI_Id_To
				, "RDI_Id_Address", RDI_Id_Address
				, "TAR_Id", TAR_Id
				, "PRO_Id", PRO_Id
				, "ADT_Id", ADT_Id
				, "UnitQuantity1", UnitQuantity1
				, "UnitQuantity2", UnitQuantity2
				, "MultipleResultsUnit1", MultipleResultsUnit1
				, "MultipleResultsUnit2", MultipleResultsUnit2
			);
		}
		/// <summary>
		/// OrderPrice aliases Model.Order.Price, because inside this class the bare name Price
		/// means the class itself. Only Tables[0] is read, and each row becomes one OrderPrice via
		/// Load in row order. An empty table yields an empty list, not null.
		/// </summary>
		private static List<OrderPrice> GetPrices(DataSet ds) {
			List<OrderPrice> prices = new List<OrderPrice>();
			foreach (DataRow dr in ds.Tables[0].Rows) {
				OrderPrice p = new OrderPrice();
				p.Load(dr);
				prices.Add(p);
			}
			return prices;
		}

		/// <summary>
		/// The city goes out under the name City, while GetPriceZoneForAddress and
		/// CheckAddressInZone send theirs as ZipCity. The procedure-side names must stay exactly as
		/// written.
		/// </summary>
		[MethodAccess(AOB_AccessObject.Common_self, ACL_AccessLevel.Read)]
		[MethodAccess(AOB_AccessObject.Price, ACL_AccessLevel.Select)]
		public int GetRuralDistrictForAddress(int OFF_Id, int PZC_Id, int GZO_Id, int COU_Id, string ZipCode, string City) {
			return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_pr_get_rural_district_for_address"
				, "OFF_Id", OFF_Id
				, "PZC_Id", PZC_Id
				, "GZO_Id", GZO_Id
				, "COU_Id", COU_Id
				, "ZipCode", ZipCode
				, "City", City
			));
		}

		[MethodAccess(AOB_AccessObject.Common_self, ACL_AccessLevel.Read)]
		[MethodAccess(AOB_AccessObject.Price, ACL_AccessLevel.Select)]
		[MethodAccess(AOB_AccessObject.PriceZoneMatrix, ACL_AccessLevel.Read)]
		public int GetPriceZoneForAddress(int OFF_Id, int PZC_Id, int GZO_Id, int COU_Id, string ZipCode, string ZipCity) {
			return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_pr_get_price_zone_for_address"
				, "OFF_Id", OFF_Id
				, "PZC_Id", PZC_Id
				, "GZO_Id", GZO_Id
				, "COU_Id", COU_Id
				, "ZipCode", ZipCode
				, "ZipCity", ZipCity
			));
		}

		/// <summary>
		/// All eight ids are plain ints with none optional at this level. The rows are mapped by
		/// the private GetPrices overload, which is chosen by its single DataSet parameter.
		/// </summary>
		[MethodAccess(AOB_AccessObject.Common_self, ACL_AccessLevel.Read)]
		public List<OrderPrice> GetPrices(int OFF_Id, int DEL_Id, int PAS_Id, int PEX_Id, int DEX_Id, int PIT_Id, int DCO_Id, int RPU_Id) {
			DataSet ds = _databaseAccess.ExecuteDataSet("k2_pr_get_prices"
				, "OFF_Id", OFF_Id
				, "DEL_Id", DEL_Id
				, "PAS_Id", PAS_Id
				, "PEX_Id", PEX_Id
				, "DEX_Id", DEX_Id
				, "PIT_Id", PIT_Id
				, "DCO_Id", DCO_Id
				, "RPU_Id", RPU_Id
			);
			return GetPrices(ds);
		}

		/// <summary>
		/// Shares its row mapping with GetPrices, so a change to OrderPrice.Load affects both
		/// lists.
		/// </summary>
		[MethodAccess(AOB_AccessObject.Common_self, ACL_AccessLevel.Read)]
		public List<OrderPrice> GetPricesForInvoiceRow(int OFF_Id, int INR_Id) {
			DataSet ds = _databaseAccess.ExecuteDataSet("k2_pr_get_prices_for_invoice_row"
				, "OFF_Id", OFF_Id
				, "INR_Id", INR_Id
			);
			return GetPrices(ds);
		}

		/// <summary>
		/// The argument named City is sent as ZipCity, and the scalar is turned into a bool by
		/// Util.CheckForNullBool.
		/// </summary>
		[MethodAccess(AOB_AccessObject.Common_self, ACL_AccessLevel.Read)]
		[MethodAccess(AOB_AccessObject.PriceZoneMatrix, ACL_AccessLevel.Read)]
		[MethodAccess(AOB_AccessObject.Route, ACL_AccessLevel.Select)]
		[MethodAccess(AOB_AccessObject.Price, ACL_AccessLevel.Select)]
		public bool CheckAddressInZone(int OFF_Id, int PZO_Id, int GZO_Id, int COU_Id, string ZipCode, string City) {
			return Util.CheckForNullBool(_databaseAccess.ExecuteScalar("k2_pr_check_address_in_zone"
			, "OFF_Id", OFF_Id
			, "PZO_Id", PZO_Id
			, "GZO_Id", GZO_Id
			, "COU_Id", COU_Id
			, "ZipCode", ZipCode
			, "ZipCity", City
			));
		}

		/// <summary>
		/// The From and To addresses are checked as one pair against TAR_Id in a single call, not
		/// as two separate zone checks.
		/// </summary>
		[MethodAccess(AOB_AccessObject.Route, ACL_AccessLevel.Select)]
		[MethodAccess(AOB_AccessObject.Common_self, ACL_AccessLevel.Read)]
		public bool CheckAddressPairInTariff(int OFF_Id, int TAR_Id,
			int GZO_Id_From, int GZO_Id_To, int COU_Id_From, int COU_Id_To,
			string ZipCode_From, string ZipCode_To, string City_From, string City_To
		) {
			return Util.CheckForNullBool(_databaseAccess.ExecuteScalar("k2_pr_check_address_pair_in_tariff"
			, "OFF_Id", OFF_Id
			, "TAR_Id", TAR_Id
			, "GZO_Id_From", GZO_Id_From
			, "GZO_Id_To", GZO_Id_To
			, "COU_Id_From", COU_Id_From
			, "COU_Id_To", COU_Id_To
			, "ZipCode_From", ZipCode_From
			, "ZipCode_To", ZipCode_To
			, "City_From", City_From
			, "City_To", City_To
			));
		}

		[MethodAccess(AOB_AccessObject.Common_self, ACL_AccessLevel.Read)]
		[MethodAccess(AOB_AccessObject.Price, ACL_AccessLevel.Select)]
		public decimal GetMissedFactor(int OFF_Id, int PCO_Id, int PLT_Id) {
			return Util.CheckForNullDecimal(_databaseAccess.ExecuteScalar("k2_pr_get_missed_factor"
				, "OFF_Id", OFF_Id
				, "PCO_Id", PCO_Id
				, "PLT_Id", PLT_Id
			));
		}

		/// <summary>
		/// Unlike CheckAddressPairInTariff, which works from raw addresses, this takes PZO ids for
		/// both ends and returns the tariff id as an int.
		/// </summary>
		[MethodAccess(AOB_AccessObject.Common_self, ACL_AccessLevel.Read)]
		[MethodAccess(AOB_AccessObject.Price, ACL_AccessLevel.Select)]
		[MethodAccess(AOB_AccessObject.PriceZoneMatrix, ACL_AccessLevel.Read)]
		public int GetTariff(int OFF_Id, int PZC_Id, int PZO_Id_From, int PZO_Id_To) {
			return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_pr_get_tariff"
				, "OFF_Id", OFF_Id
				, "PZC_Id", PZC_Id
				, "PZO_Id_From", PZO_Id_From
				, "PZO_Id_To", PZO_Id_To
			));
		}

		/// <summary>Set up for tymeout</summary>
		[MethodAccess(AOB_AccessObject.Common_self, ACL_AccessLevel.Read)]
		[MethodAccess(AOB_AccessObject.Price, ACL_AccessLevel.Select)]
		public DataSet GetResourceValuesForPeriod(int OFF_Id, int EMP_Id, int VHC_Id, int SCO_Id, LocalDate StartDate, LocalDate EndDate) {
			// A 15-second limit with 3 retries on timeout applies to this query only; every other
			// call in this class runs without an ExecuteSettings.
			ExecuteSettings settings = new ExecuteSettings() { TimeoutSeconds = 15, NumberOfRetriesOnTimeout = 3 };
			return _databaseAccess.ExecuteDataSet(settings
				, "k2_pr_get_resource_values_for_period"
				, "OFF_Id", OFF_Id
				, "EMP_Id", EMP_Id
				, "VHC_Id", VHC_Id
				, "SCO_Id", SCO_Id
				, "StartDate", StartDate
				, "EndDate", EndDate
			);
		}
	}
}
