using System;
using System.Collections.Generic;
using System.Data;
using NodaTime;
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.ServerProxy.Interfaces.Prices {
	/// <summary>
	/// Price lookup methods.
	/// </summary>
	public interface IPrice {
		/// <summary>
		/// Begins the transaction.
		/// </summary>
		bool BeginTransaction();
		/// <summary>
		/// Commits the transaction.
		/// </summary>
		bool CommitTransaction();
		/// <summary>
		/// Rollback the transaction.
		/// </summary>
		void RollbackTransaction();
		/// <summary>
		/// Gets the kilometer price.
		/// </summary>
		decimal? GetKilometerPrice(int OFF_Id, int PCC_Id, int PVT_Id);
		/// <summary>
		/// Gets the trash price.
		/// </summary>
		decimal GetTrashPrice(int OFF_Id, int PCO_Id);
		/// <summary>
		/// Gets the specific price.
		/// </summary>
		decimal? GetSpecificPrice(int OFF_Id, int PCC_Id, int HUB_Id);
		/// <summary>
		/// Gets the two way zone price.
		/// </summary>
		decimal? GetTwoWayZonePrice(int OFF_Id, int PCC_Id, int PVT_Id, int PZO_Id_From, int PZO_Id_To);
		/// <summary>
		/// Gets the one way zone price.
		/// </summary>
		decimal? GetOneWayZonePrice(int OFF_Id, int PCC_Id, int PVT_Id, int PZO_Id_To);
		/// <summary>
		/// Gets the tariff price.
		/// </summary>
		decimal? GetTariffPrice(int OFF_Id, int PCC_Id, int PVT_Id, int TAR_Id);
		/// <summary>
		/// Gets the rural district price.
		/// </summary>
		decimal? GetRuralDistrictPrice(int OFF_Id, int PCC_Id, int PST_Id, int GZO_Id, int COU_Id, string ZipCode, String city);
		/// <summary>
		/// Gets the static price.
		/// </summary>
		DataSet GetStaticPrice(int OFF_Id, int PCC_Id);
		/// <summary>
		/// Gets the kilometer kilogram price.
		/// </summary>
		DataSet GetKmKgPrice(int OFF_Id, int PCC_Id, int PVT_Id, decimal Distance);
		/// <summary>
		/// Gets the zone weight price.
		/// </summary>
		DataSet GetZoneWeightPrice(int OFF_Id, int PCC_Id, int PVT_Id, int PZO_Id_From, int PZO_Id_To);
		/// <summary>
		/// Gets the rural district weight price.
		/// </summary>
		DataSet GetRuralDistrictWeightPrice(int OFF_Id, int PCC_Id, int PST_Id, int GZO_Id, int COU_Id, string ZipCode, String city);
		/// <summary>
		/// Gets the add service base price.
		/// </summary>
		DataSet GetAddServiceBasePrice(int OFF_Id, int PLI_Id, int PAT_Id);
		/// <summary>
		/// Gets the time price.
		/// </summary>
		DataSet GetTimePrice(int OFF_Id, int PCC_Id, int PVT_Id);
		/// <summary>
		/// Gets the zone product price.
		/// </summary>
		DataSet GetZoneProductPrice(int OFF_Id, int PCC_Id, int PRO_Id, int PZO_Id_From, int PZO_Id_To);
		/// <summary>
		/// Gets the product price.
		/// </summary>
		DataSet GetProductPrice(int OFF_Id, int PCC_Id, int PRO_Id);
		/// <summary>
		/// Gets the delivery option price.
		/// </summary>
		DataSet GetDeliveryOptionPrice(int OFF_Id, int PLI_Id, int DEO_Id);
		/// <summary>
		/// Gets the tariff weight price.
		/// </summary>
		DataSet GetTariffWeightPrice(int OFF_Id, int PCC_Id, int PVT_Id, int TAR_Id);
		/// <summary>
		/// Gets the generic price.
		/// </summary>
		DataSet GetGenericPrice(int OFF_Id, int PCC_Id, int? PZO_Id_From, int? PZO_Id_To, int? PZO_Id_Address, int? HUB_Id_From, int? HUB_Id_To, int? HUB_Id_Address, int? PVT_Id, int? MAS_Id, int? RDI_Id_From, int? RDI_Id_To, int? RDI_Id_Address, int? TAR_Id, int? PRO_Id, int? ADT_Id, decimal? UnitQuantity1, decimal? UnitQuantity2, bool MultipleResultsUnit1, bool MultipleResultsUnit2);
		/// <summary>
		/// Gets the shipment resource prices.
		/// </summary>
		List<Price> GetShipmentResourcePrices(int OFF_Id, int SHI_Id);
		/// <summary>
		/// Gets the rural district for address.
		/// </summary>
		int GetRuralDistrictForAddress(int OFF_Id, int PZC_Id, int GZO_Id, int COU_Id, String ZipCode, String City);

		/// <summary>
		/// Same parameters as GetRuralDistrictForAddress, but it resolves a price zone id for the
		/// address.
		/// </summary>
		int GetPriceZoneForAddress(int OFF_Id, int PZC_Id, int GZO_Id, int COU_Id, String ZipCode, String ZipCity);

		/// <summary>
		/// Gets the prices.
		/// </summary>
		List<Price> GetPrices(int OFF_Id, int DEL_Id, int PAS_Id, int PEX_Id, int DEX_Id, int PIT_Id, int DCO_Id, int RPU_Id);
		/// <summary>
		/// Gets the prices for invoice row.
		/// </summary>
		/// <param name="OFF_Id">The OFF_Id.</param>
		/// <param name="INR_Id">The INR_Id.</param>
		List<Price> GetPricesForInvoiceRow(int OFF_Id, int INR_Id);
		/// <summary>
		/// Checks the product in pricing.
		/// </summary>
		bool CheckProductInPricing(int OFF_Id, int PRO_Id, int PCC_Id);
		/// <summary>
		/// Checks the address in zone.
		/// </summary>
		bool CheckAddressInZone(int OFF_Id, int PZO_Id, int GZO_Id, int COU_Id, String ZipCode, String City);
		/// <summary>
		/// Checks the address pair in tariff.
		/// </summary>
		bool CheckAddressPairInTariff(int OFF_Id, int TAR_Id, int GZO_Id_From, int GZO_Id_To, int COU_Id_From, int COU_Id_To, String ZipCode_From, String ZipCode_To, String City_From, String City_To);
		/// <summary>
		/// Gets the missed factor.
		/// </summary>
		decimal GetMissedFactor(int OFF_Id, int PCO_Id);
		/// <summary>
		/// Gets a tariff fromg given postal code area and zipcodes
		/// </summary>
		int GetTariff(int OFF_Id, int PZC_Id, int PZO_Id_From, int PZO_Id_To);

		/// <summary>
		/// Uses NodaTime LocalDate, so the period has no time of day.
		/// </summary>
		DataSet GetResourceValuesForPeriod(int OFF_Id, int EMP_Id, int VHC_Id, int SCO_Id, LocalDate StartDate, LocalDate EndDate);
	}
}
