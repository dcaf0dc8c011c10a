/*
 * Declares the pricing helper used around deliveries and shipments. It covers toll article setup,
 * currency and fuel surcharge price lists built from an original list, and routing lookups keyed
 * by OFF_Id and PVT_Id. It also covers unit quantities by address, delivery or shipment, pricing
 * weight, zip codes and shipment distance summaries.
 */
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.GisProvider;
using Cyritia.Main.GisProvider.Data;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.Data;
using System.Collections.Generic;

namespace Cyritia.Main.Order.Price
{
	public interface IPriceUtilHelper
	{
		/// <summary>
		/// Each string key maps to a toll, its shipment and three optional ids, and the flag passed
		/// with them decides whether toll calculation is enabled.
		/// </summary>
		void ClearAndCreateTollArticles(Delivery del, Dictionary<string, (Toll toll, Shipment s, int? vhc, int? emp, int? sco)> tollDistances, bool TollCalculationEnabled);
		/// <summary>
		/// The surcharge methods come in pairs: each PerPriceItem variant takes the same inputs
		/// without the separatePriceItems flag.
		/// </summary>
		List<PriceObject> CreateCurrencyExtraPrices(Dictionary<int, decimal> CurrencyExtraRates, List<PriceObject> original, bool isCorrection, bool grossCalculation, bool separatePriceItems);
		List<PriceObject> CreateCurrencyExtraPricesPerPriceItem(Dictionary<int, decimal> CurrencyExtraRates, List<PriceObject> original, bool isCorrection, bool grossCalculation);
		List<PriceObject> CreateFuelExtraPrices(Dictionary<int, decimal> fuelExtraRates, List<PriceObject> original, bool isCorrection, bool grossCalculation, bool separatePriceItems);
		List<PriceObject> CreateFuelExtraPricesPerPriceItem(Dictionary<int, decimal> fuelExtraRates, List<PriceObject> original, bool isCorrection, bool grossCalculation);
		void GetCountryRoutingArguments(Delivery del, DistanceParameters rp);
		Cyritia.Main.GisProvider.Data.Address GetGisProviderAddress(Cyritia.Main.Order.Data.Address adr, string overrideZipCode = null);

		int[] GetGZO_Ids(Delivery del);

		List<string> GetMinimumDistancesFromWaypoints(int OFF_Id, int PVT_Id);
		List<double> GetMaximumSpeeds(int OFF_Id, int PVT_Id);
		List<double> GetMinimumSpeeds(int OFF_Id, int PVT_Id);
		List<int> GetPenaltiesByNetworkClass(int OFF_Id, int PVT_Id);
		/// <summary>
		/// Three overloads get a unit quantity from an address, a delivery or a shipment, each
		/// starting from a nullable default.
		/// </summary>
		decimal? GetUnitQuantity(int PCU_Id, decimal? defaultQuantity, Cyritia.Main.Order.Data.Address adr, PriceCollectionCalculation pcc);
		decimal? GetUnitQuantity(int PCU_Id, decimal? defaultQuantity, Delivery del, int WCA_Id_ResourcePriceList, int WCA_Id_PriceCollectionCalculation, int PRO_Id);
		decimal? GetUnitQuantity(int PCU_Id, decimal? defaultQuantity, Shipment shi, PriceCollectionCalculation pcc);
		IntervalValue GetWeightForPricing(Delivery del, Shipment shi, PWD_PriceWeightDimension dimension);
		string[] GetZipCodes(Delivery del);
		decimal? RoundUnitQuantity(decimal? quantity, PriceCountableUnit pcu);
		PriceUtil.DistanceData SummarizeShipmentDistances(Delivery del);
	}
}
