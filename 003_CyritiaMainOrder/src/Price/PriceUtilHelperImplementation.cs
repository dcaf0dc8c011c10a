/*
 * Supports order pricing in four ways: it derives the quantity a price line is charged on, reads
 * routing settings, rebuilds toll price items, and aggregates fuel and currency surcharges. Unit
 * quantities are taken from a delivery, a shipment or an address, chosen by the price dimension of
 * a cached countable unit. The shipment and address variants handle distance and time themselves
 * and pass every other dimension to the delivery variant, and each path that finds a countable
 * unit ends in RoundUnitQuantity. Routing settings prefer a vehicle-type value over the office
 * value. Surcharges are summed per office, tax, currency and article key, and can be repeated once
 * per price item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.GisProvider;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.CalculateWeights;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Utility;
using Cyritia.Main.GisProvider.Data;
using Address = Cyritia.Main.Order.Data.Address;

namespace Cyritia.Main.Order.Price;

public class PriceUtilHelperImplementation : IPriceUtilHelper
{
    protected readonly IPriceObjectFactory _pricePriceObjectFactory;
    protected readonly IPriceItemFactory _dataPriceItemFactory;
    protected readonly ICyritiaLogger _cyritiaLogger;
    protected readonly IWeightFactorCalculator _weightFactorCalculator;

    /// <summary>
    /// Shared lookup source for countable units, price lists, routing attributes, price collection
    /// calculations, currencies and tax rates; nothing here writes to it.
    /// </summary>
    protected readonly ICache _cache;

    public PriceUtilHelperImplementation(IPriceObjectFactory pricePriceObjectFactory, IPriceItemFactory dataPriceItemFactory, ICyritiaLogger cyritiaLogger, IWeightFactorCalculator weightFactorCalculator, ICache cache)
    {
        _pricePriceObjectFactory = pricePriceObjectFactory;
        _dataPriceItemFactory = dataPriceItemFactory;
        _cyritiaLogger = cyritiaLogger;
        _weightFactorCalculator = weightFactorCalculator;
        _cache = cache;
    }

    /// <summary>
    /// Returns a two-element array with the start zip code at index 0 and the end zip code at index
    /// 1. A missing address yields an empty string rather than null.
    /// </summary>
    public string[] GetZipCodes(Delivery del)
    {
        Address startAddress = null;
        Address endAddress = null;
        string[] zipCodes = new string[2];

        startAddress = del.StartAddress;
        endAddress = del.EndAddress;

        if (startAddress == null)
        {
            zipCodes[0] = "";
        }
        else
        {
            zipCodes[0] = startAddress.ADR_ZipCode;
        }

        if (endAddress == null)
        {
            zipCodes[1] = "";
        }
        else
        {
            zipCodes[1] = endAddress.ADR_ZipCode;
        }

        return zipCodes;
    }


    /// <summary>
    /// Same layout as GetZipCodes: index 0 is for the start address and index 1 for the end
    /// address. A missing address yields 0.
    /// </summary>
    public int[] GetGZO_Ids(Delivery del)
    {
        Address startAddress = null;
        Address endAddress = null;
        int[] gzo_ids = new int[2];

        startAddress = del.StartAddress;
        endAddress = del.EndAddress;

        if (startAddress == null)
        {
            gzo_ids[0] = 0;
        }
        else
        {
            gzo_ids[0] = startAddress.ADR_GZO_Id;
        }

        if (endAddress == null)
        {
            gzo_ids[1] = 0;
        }
        else
        {
            gzo_ids[1] = endAddress.ADR_GZO_Id;
        }

        return gzo_ids;
    }

    /// <summary>
    /// Chooses which calculated delivery value serves as the quantity, based on the price dimension
    /// of the countable unit, and then rounds it. A PCU_Id of 0 skips everything and returns null.
    /// A dimension with no case here also leaves null, and RoundUnitQuantity passes that null
    /// through unchanged.
    /// </summary>
    public decimal? GetUnitQuantity(int PCU_Id, decimal? defaultQuantity, Delivery del, int WCA_Id_ResourcePriceList, int WCA_Id_PriceCollectionCalculation, int PRO_Id)
    {
        decimal? quantity = null;

        if (PCU_Id != 0)
        {
            PriceCountableUnit priceCountableUnit = _cache.PriceCountableUnits.GetSingle(del.OFF_Id, PCU_Id, true);
            switch (priceCountableUnit.PCU_PRD_Id)
            {
                case PRD_PriceDimension.AdjustedKilometerSales:
                    quantity = del.DEL_CalculatedLength;
                    break;
                case PRD_PriceDimension.Amount:
                    quantity = defaultQuantity;
                    break;
                case PRD_PriceDimension.ChargeableWeight:
                    quantity = del.DEL_CalculatedWeight;
                    break;
                case PRD_PriceDimension.ChargeableSpace:
                    quantity = del.DEL_CalculatedArea;
                    break;
                case PRD_PriceDimension.ChargeableDistance:
                    quantity = del.DEL_CalculatedDistanceKM;
                    break;
                case PRD_PriceDimension.ChargeableLongitude:
                    quantity = del.DEL_CalculatedLoadMeter;
                    break;
                case PRD_PriceDimension.ChargeablePackages:
                    quantity = (decimal?)del.DEL_CalculatedPackages;
                    break;
                case PRD_PriceDimension.ChargeableTime:
                    quantity = del.DEL_CalculatedTimeMinutes;
                    break;
                case PRD_PriceDimension.ChargeableVolume:
                    quantity = del.DEL_CalculatedVolume;
                    break;
                case PRD_PriceDimension.ExtraDimension1:
                    quantity = del.DEL_CalculatedExtraDimension1;
                    break;
                case PRD_PriceDimension.ExtraDimension2:
                    quantity = del.DEL_CalculatedExtraDimension2;
                    break;
                case PRD_PriceDimension.ExtraDimension3:
                    quantity = del.DEL_CalculatedExtraDimension3;
                    break;
                case PRD_PriceDimension.ExtraDimension4:
                    quantity = del.DEL_CalculatedExtraDimension4;
                    break;
                case PRD_PriceDimension.ExtraDimension5:
                    quantity = del.DEL_CalculatedExtraDimension5;
                    break;
                // With a product id, the quantity comes from the first active line for that
                // product, or stays null if there is none. With id 0, it comes from the first
                // active product line, and stays null when there are no active lines.
                case PRD_PriceDimension.ProductQuantity:
                    if (PRO_Id != 0)
                    {
                        DeliveryProduct deliveryProduct = del.DeliveryProducts.ActiveItems.FirstOrDefault(d => d.DPR_PRO_Id == PRO_Id);
                        if (deliveryProduct != null)
                        {
                            quantity = (decimal?)deliveryProduct.DPR_Quantity;
                        }
                    }
                    else if (del.DeliveryProducts.ActiveItems.Count > 0)
                    {
                        quantity = (decimal?)del.DeliveryProducts.ActiveItems[0].DPR_Quantity;
                    }

                    break;
                case PRD_PriceDimension.Weight:
                    // When either weight-calculation id is set, the pricing weight is recomputed
                    // instead of read. The order matters: load the calculation settings, build
                    // dimension data with packages, derive the weights, and only then compute the
                    // pricing weight from them. Without either id, the stored DEL_PricingWeight is
                    // used.
                    if (WCA_Id_ResourcePriceList != 0 || WCA_Id_PriceCollectionCalculation != 0)
                    {
                        WeightCalculation weightCalculation = _weightFactorCalculator.GetWeightCalculation(del.OFF_Id, del.DEL_PLI_Id, del.DEL_PST_Id, del.DEL_CUS_Id, WCA_Id_ResourcePriceList, WCA_Id_PriceCollectionCalculation);
                        var dimensionDataWithPackages = _weightFactorCalculator.GetCalculatedDimensionData(del, weightCalculation);
                        var dimensionData = _weightFactorCalculator.CalculateWeights(dimensionDataWithPackages, weightCalculation);
                        quantity = _weightFactorCalculator.CalculatePricingWeight(dimensionData, del, weightCalculation);
                    }
                    else
                    {
                        quantity = del.DEL_PricingWeight;
                    }

                    break;
                // Only applies with a product id that has an active line; otherwise the quantity
                // stays null.
                case PRD_PriceDimension.WeightOfProductPackages:
                    if (PRO_Id != 0)
                    {
                        DeliveryProduct deliveryProduct = del.DeliveryProducts.ActiveItems.FirstOrDefault(d => d.DPR_PRO_Id == PRO_Id);
                        if (deliveryProduct != null)
                        {
                            WeightCalculation weightCalculation = _weightFactorCalculator.GetWeightCalculation(del.OFF_Id, del.DEL_PLI_Id, del.DEL_PST_Id, del.DEL_CUS_Id, WCA_Id_ResourcePriceList, WCA_Id_PriceCollectionCalculation);
                            DimensionData productDimensionData;
                            // A manually edited quantity takes its dimensions from the product
                            // line itself. Otherwise the dimensions come from the delivery's
                            // packages for that product.
                            if (deliveryProduct.DPR_QuantityManualEdit)
                            {
                                productDimensionData = _weightFactorCalculator.GetProductDimensions(deliveryProduct);
                            }
                            else
                            {
                                productDimensionData = _weightFactorCalculator.GetPackagesDimensions(del, weightCalculation, deliveryProduct.DPR_PRO_Id);
                            }
                            var dimensionData = _weightFactorCalculator.CalculateWeights(productDimensionData, weightCalculation);
                            // The delivery is passed as null here, so the pricing weight depends
                            // only on this product's dimension data.
                            quantity = _weightFactorCalculator.CalculatePricingWeight(dimensionData, null, weightCalculation);
                        }
                    }
                    break;
            }

            quantity = RoundUnitQuantity(quantity, priceCountableUnit);
        }

        return quantity;
    }
    /// <summary>
    /// Shipment variant. Distance and time are resolved here, and every other dimension goes to the
    /// delivery overload with product id 0.
    /// </summary>
    public decimal? GetUnitQuantity(int PCU_Id, decimal? defaultQuantity, Shipment shi, PriceCollectionCalculation pcc)
    {
        PriceCountableUnit priceCountableUnit = new PriceCountableUnit();
        decimal? quantity = null;

        if (PCU_Id != 0)
        {
            priceCountableUnit = _cache.PriceCountableUnits.GetSingle(shi.OFF_Id, PCU_Id, true);
            switch (priceCountableUnit.PCU_PRD_Id)
            {
                case PRD_PriceDimension.ChargeableDistance:
                    // The source is picked in order of priority. The calculation's "use total"
                    // flag takes the whole delivery value; a resource price list takes the
                    // shipment's own value; anything else takes the shipment's customer value.
                    if (pcc.PCC_UseTotalDistance)
                    {
                        quantity = shi.Delivery.DEL_CalculatedDistanceKM;
                    }
                    else if (pcc.PLI_ResourcePriceList)
                    {
                        quantity = shi.SHI_CalculatedDistanceKM;
                    }
                    else
                    {
                        quantity = shi.SHI_CalculatedCustomerDistanceKM;
                    }
                    
                    // Fallback for a missing value. If the shipment starts and ends at the very
                    // same address objects as its delivery, the delivery total is used. The check
                    // is on object identity, so equal but separate address copies do not qualify.
                    if (!quantity.HasValue && ReferenceEquals(shi.Delivery.StartAddress, shi.AddressFrom) && ReferenceEquals(shi.Delivery.EndAddress, shi.AddressTo))
                    {
                        quantity = shi.Delivery.DEL_CalculatedDistanceKM;
                    }

                    break;

                case PRD_PriceDimension.ChargeableTime:
                    if (pcc.PCC_UseTotalTime)
                    {
                        quantity = shi.Delivery.DEL_CalculatedTimeMinutes;
                    }
                    else if (pcc.PLI_ResourcePriceList)
                    {
                        quantity = shi.SHI_CalculatedTimeMinutes;
                    }
                    else
                    {
                        quantity = shi.SHI_CalculatedCustomerTimeMinutes;
                    }
                    if (!quantity.HasValue && ReferenceEquals(shi.Delivery.StartAddress, shi.AddressFrom) && ReferenceEquals(shi.Delivery.EndAddress, shi.AddressTo))
                    {
                        quantity = shi.Delivery.DEL_CalculatedTimeMinutes;
                    }
                    break;

                default:
                    // A resource price list contributes its own weight-calculation id; any other
                    // list contributes 0. The result is returned directly, and the delivery
                    // overload applies the rounding itself.
                    int WCA_Id_ResourcePriceList = 0;
                    if (pcc.PLI_ResourcePriceList)
                    {
                        var priceList = _cache.PriceLists.GetSingle(pcc.OFF_Id, pcc.PLI_Id, true);
                        WCA_Id_ResourcePriceList = priceList.PLI_WCA_Id;
                    }

                    return GetUnitQuantity(PCU_Id, defaultQuantity, shi.Delivery, WCA_Id_ResourcePriceList, pcc.PCC_WCA_Id, 0);
            }

            quantity = RoundUnitQuantity(quantity, priceCountableUnit);
        }

        return quantity;
    }
    
    /// <summary>
    /// Address variant. A stop carries no distance, so distance prices as 0; time is the minutes
    /// recorded on the address. Other dimensions are resolved on the address's delivery, as in the
    /// shipment variant.
    /// </summary>
    public decimal? GetUnitQuantity(int PCU_Id, decimal? defaultQuantity, Address adr, PriceCollectionCalculation pcc)
    {
        PriceCountableUnit priceCountableUnit = new PriceCountableUnit();
        decimal? quantity = null;

        if (PCU_Id != 0)
        {
            priceCountableUnit = _cache.PriceCountableUnits.GetSingle(adr.OFF_Id, PCU_Id, true);
            switch (priceCountableUnit.PCU_PRD_Id)
            {
                case PRD_PriceDimension.ChargeableDistance:
                    quantity = 0;
                    break;

                case PRD_PriceDimension.ChargeableTime:
                    quantity = adr.ADR_TimeMinutes;
                    break;

                default:
                    int WCA_Id_ResourcePriceList = 0;
                    if (pcc.PLI_ResourcePriceList)
                    {
                        var priceList = _cache.PriceLists.GetSingle(pcc.OFF_Id, pcc.PLI_Id, true);
                        WCA_Id_ResourcePriceList = priceList.PLI_WCA_Id;
                    }

                    return GetUnitQuantity(PCU_Id, defaultQuantity, adr.Delivery, WCA_Id_ResourcePriceList, pcc.PCC_WCA_Id, 0);
            }

            quantity = RoundUnitQuantity(quantity, priceCountableUnit);
        }

        return quantity;
    }

    /// <summary>
    /// Converts the raw quantity into units of PCU_DimensionFactor, then rounds to a multiple of
    /// PCU_LowestUnit, where a lowest unit of 0 counts as 1. For example, 1234 with factor 100,
    /// lowest unit 0.5 and RoundingUp gives 1234/100 = 12.34, then 12.34/0.5 = 24.68, ceiling 25,
    /// times 0.5 = 12.5. Any other rounding type returns the quantity as is, without dividing by
    /// the factor.
    /// </summary>
    public decimal? RoundUnitQuantity(decimal? quantity, PriceCountableUnit pcu)
    {
        if (quantity == null) return null;

        var lowestUnit = pcu.PCU_LowestUnit == decimal.Zero ? decimal.One : pcu.PCU_LowestUnit;

        switch (pcu.PCU_PRR_Id)
        {
            case PRR_PriceRoundingType.Rounding:
                // Math.Round on decimal rounds midpoints to the even neighbour, so 24.5 steps of
                // the lowest unit become 24, not 25.
                return Math.Round(quantity.Value / pcu.PCU_DimensionFactor / lowestUnit) * lowestUnit;
            case PRR_PriceRoundingType.RoundingUp:
                // A PCU_DimensionFactor of 0 makes these three divisions throw
                // DivideByZeroException.
                return Math.Ceiling(quantity.Value / pcu.PCU_DimensionFactor / lowestUnit) * lowestUnit;
            case PRR_PriceRoundingType.RoundingDown:
                return Math.Floor(quantity.Value / pcu.PCU_DimensionFactor / lowestUnit) * lowestUnit;
            default:
                return quantity;
        }
    }

    /// <summary>
    /// Picks the delivery value that price-weight intervals are matched against. For Weight, a
    /// missing pricing weight becomes 0 only when a shipment is given; without one, the null is
    /// passed on.
    /// </summary>
    public IntervalValue GetWeightForPricing(Delivery del, Shipment shi, PWD_PriceWeightDimension dimension)
    {
        switch (dimension)
        {
            case PWD_PriceWeightDimension.Weight:
                if (shi != null)
                    return new IntervalValue(del.DEL_PricingWeight ?? 0);
                return new IntervalValue(del.DEL_PricingWeight);
            case PWD_PriceWeightDimension.WeightOneWay:
                return new IntervalValue(del.DEL_CalculatedWeight);
            case PWD_PriceWeightDimension.Volume:
                return new IntervalValue(del.DEL_CalculatedVolume);
            case PWD_PriceWeightDimension.Area:
                return new IntervalValue(del.DEL_CalculatedArea);
            case PWD_PriceWeightDimension.LoadMeter:
                return new IntervalValue(del.DEL_CalculatedLoadMeter);
            case PWD_PriceWeightDimension.Packages:
                // The package count goes in the second constructor argument, with the first left
                // null, unlike the other dimensions.
                return new IntervalValue(null,del.DEL_CalculatedPackages);
            default:
                return new IntervalValue(0);
        }
    }

    /// <summary>
    /// Reads a list of minimum distances from the routing attributes and returns it only when it
    /// has exactly eight usable entries; every other outcome returns null.
    /// </summary>
    public List<string> GetMinimumDistancesFromWaypoints(int OFF_Id, int PVT_Id)
    {
        try
        {
            string maxSpeeds = _cache.RoutingAttributesCache.GetAttribute(RoutingAttributesCacheImplementation.CacheTypes.PriceVehicleType, OFF_Id, PVT_Id, "MapAndGuide.MinimumDistancesFromWaypoint");
            string maxSpeedsServer = _cache.RoutingAttributesCache.GetOfficeAttribute(OFF_Id, "MapAndGuide.MinimumDistancesFromWaypoint");
            // The vehicle-type setting wins; the office-level setting is used only when the
            // vehicle type has none. Both are read before this choice.
            if (maxSpeeds == null)
            {
                maxSpeeds = maxSpeedsServer;
            }
            if (maxSpeeds == null)
            {
                return null;
            }
            List<string> result = new List<string>();
            // Tokens are split on comma, semicolon or colon, then trimmed, and empty ones are
            // dropped. "-1" and "unbounded" in any case both become "UNBOUNDED". An integer is
            // kept as its original text. Anything else is dropped without a message, so "10; -1,
            // abc" gives ["10", "UNBOUNDED"], which has two entries and is rejected below.
            string[] splitted = maxSpeeds.Split(new char[] { ',', ';', ':' }, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
            foreach (string spl in splitted)
            {
                if (spl is "-1" || spl.Equals("UNBOUNDED", StringComparison.CurrentCultureIgnoreCase))
                {
                    result.Add("UNBOUNDED");
                    continue;
                }
                if (int.TryParse(spl, out int res))
                {
                    result.Add(spl);
                }
            }
            if (result.Count == 8)
            {
                return result;
            }
            // Any count other than eight, more as well as fewer, ends here with a warning and
            // null.
            _cyritiaLogger.LogWarning("MapAndGuide.MinimumDistancesFromWaypoint contains less then 8 values, ignored!");
        }
        catch (Exception excp)
        {
            // Unlike the speed and penalty readers, any exception here is logged and turned into a
            // null result.
            _cyritiaLogger.LogError(excp, "GetMinimumDistancesFromWaypoints");
        }
        return null;
    }

    /// <summary>
    /// Accepts the parsed speeds only when there are exactly eight; otherwise it returns null, with
    /// a warning if a setting was present.
    /// </summary>
    public List<double> GetMaximumSpeeds(int OFF_Id, int PVT_Id)
    {
        var result = GetSpeeds(OFF_Id, PVT_Id, "MapAndGuide.MaximumSpeeds");
        if (result == null)
        {
            return null;
        }
        if (result.Count == 8)
        {
            return result;
        }
        _cyritiaLogger.LogWarning("MapAndGuide.MaximumSpeeds contains less then 8 values, ignored!");
        return null;
    }

    public List<double> GetMinimumSpeeds(int OFF_Id, int PVT_Id)
    {
        var result = GetSpeeds(OFF_Id, PVT_Id, "MapAndGuide.MinimumSpeeds");
        if (result == null)
        {
            return null;
        }
        if (result.Count == 8)
        {
            return result;
        }
        _cyritiaLogger.LogWarning("MapAndGuide.MinimumSpeeds contains less then 8 values, ignored!");
        return null;
    }

    /// <summary>
    /// Same fallback and token splitting as the minimum-distance reader, parsed as double.
    /// double.TryParse uses current-culture formatting, but commas always split tokens, so "80,5"
    /// becomes the two values 80 and 5. Tokens that fail to parse are skipped. The count check is
    /// left to the callers.
    /// </summary>
    private List<double> GetSpeeds(int OFF_Id, int PVT_Id, string key)
    {
        string speeds = _cache.RoutingAttributesCache.GetAttribute(RoutingAttributesCacheImplementation.CacheTypes.PriceVehicleType, OFF_Id, PVT_Id, key);
        string speedsServer = _cache.RoutingAttributesCache.GetOfficeAttribute(OFF_Id, key);
        if (speeds == null)
        {
            speeds = speedsServer;
        }
        if (speeds == null)
        {
            return null;
        }
        var result = new List<double>();
        string[] splitted = speeds.Split(new char[] { ',', ';', ':' }, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
        foreach (string spl in splitted)
        {
            if (double.TryParse(spl, out double res))
            {
                result.Add(res);
            }
        }
        return result;
    }

    /// <summary>
    /// Integer counterpart of GetSpeeds with its own check for exactly eight values. It has no
    /// exception handling, so cache failures reach the caller.
    /// </summary>
    public List<int> GetPenaltiesByNetworkClass(int OFF_Id, int PVT_Id)
    {
        string penalties = _cache.RoutingAttributesCache.GetAttribute(RoutingAttributesCacheImplementation.CacheTypes.PriceVehicleType, OFF_Id, PVT_Id, "MapAndGuide.PenaltiesByNetworkClass");
        string penaltiesServer = _cache.RoutingAttributesCache.GetOfficeAttribute(OFF_Id, "MapAndGuide.PenaltiesByNetworkClass");
        if (penalties == null)
        {
            penalties = penaltiesServer;
        }
        if (penalties == null)
        {
            return null;
        }
        var result = new List<int>();
        string[] splitted = penalties.Split(new char[] { ',', ';', ':' }, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
        foreach (string spl in splitted)
        {
            if (int.TryParse(spl, out int res))
            {
                result.Add(res);
            }
        }
        if (result.Count == 8)
        {
            return result;
        }
        _cyritiaLogger.LogWarning("MapAndGuide.PenaltiesByNetworkClass contains less then 8 values, ignored!");
        return null;
    }
    
    /// <summary>
    /// Fills rp.CountryParamaters with country-specific routing settings, but only for countries
    /// that the delivery's active addresses actually visit.
    /// </summary>
    public void GetCountryRoutingArguments(Delivery del, DistanceParameters rp)
    {
        var delCountries = new Dictionary<int, string>();
        // Each country id appears once, with the country name of the first active address that has
        // it; that name becomes the outer key below.
        foreach (var adr in del.Addresses.ActiveItems)
        {
            if (!delCountries.ContainsKey(adr.ADR_COU_Id))
            {
                delCountries.Add(adr.ADR_COU_Id, adr.COU_Name);
            }
        }
        var countryMapAttributes = _cache.RoutingAttributes.GetAll(del.OFF_Id, false).Where(r => r.RAT_COU_Id != 0).ToList();
        
        // The dictionary is replaced only when the office has at least one country-bound
        // attribute. Otherwise any existing rp.CountryParamaters is left untouched.
        if (countryMapAttributes.Count > 0)
        {
            rp.CountryParamaters = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

            foreach (RoutingAttribute countryMapAttribute in countryMapAttributes)
            {
                if (delCountries.ContainsKey(countryMapAttribute.RAT_COU_Id))
                {
                    string countryName = delCountries[countryMapAttribute.RAT_COU_Id];
                    if (!rp.CountryParamaters.TryGetValue(countryName, out Dictionary<string, string> args))
                    {
                        args = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                        rp.CountryParamaters.Add(countryName, args);
                    }
                    // Country names and attribute keys are compared case-insensitively, and the
                    // first value cached for a key wins; later duplicates are ignored.
                    if (!args.ContainsKey(countryMapAttribute.RAT_Key))
                    {
                        args.Add(countryMapAttribute.RAT_Key, countryMapAttribute.RAT_Value);
                    }
                }
            }
        }
        
    }
    
    /// <summary>
    /// Totals the customer distance and driving time of the active shipments, counting null as 0.
    /// Waypoints are appended one shipment after another, and a shipment without waypoints adds
    /// none.
    /// </summary>
    public PriceUtil.DistanceData SummarizeShipmentDistances(Delivery del)
    {
        var data = new PriceUtil.DistanceData();
        var shipments = del.Shipments.ActiveItems.ToList();
        data.Distance = shipments.Sum(x => x.SHI_CalculatedCustomerDistanceKM.GetValueOrDefault());
        data.DrivingTime = shipments.Sum(x => x.SHI_CalculatedDrivingTimeMinutes.GetValueOrDefault());
        data.WayPoints = shipments.SelectMany(x => x.WayPoints ?? Enumerable.Empty<GisProvider.Data.SimpleCoordinate>()).ToList();
        return data;
    }

    /// <summary>
    /// Maps an order address to the GIS provider's address type. A non-empty overrideZipCode
    /// replaces the stored zip code, and a null address returns null. The Id carries the office id.
    /// </summary>
    public GisProvider.Data.Address GetGisProviderAddress(Address adr, string overrideZipCode = null)
    {
        var newAddress = new GisProvider.Data.Address();
        if (adr == null)
        {
            return null;
        }
        newAddress.Id = adr.OFF_Id;
        newAddress.Street = adr.ADR_Street;
        newAddress.StreetNo = adr.ADR_StreetNo;
        newAddress.City = adr.ADR_City;
        if (!string.IsNullOrEmpty(overrideZipCode))
        {
            newAddress.ZipCode = overrideZipCode;
        }
        else
        {
            newAddress.ZipCode = adr.ADR_ZipCode;
        }
        newAddress.State = adr.ADR_State;
        newAddress.Country = adr.COU_Name;
        newAddress.CountryCode = adr?.Country?.Code;

        newAddress.Coordinate = new GisProvider.Data.Coordinate()
            {Latitude = adr.ADR_Latitude, Longitude = adr.ADR_Longitude};
            
        return newAddress;
    }
    
    /// <summary>
    /// Finds the first active toll article on a price list. If the list has none, it climbs to the
    /// parent list, and it stops at PLI_Id 0 or at a list already visited. For example, list 5
    /// without a toll article whose parent 3 has one returns list 3's article. In a cycle 5 → 3 →
    /// 5, list 5 is checked again and then the search ends with null.
    /// </summary>
    private PriceCollectionCalculation GetTollArticle(int OFF_Id, int PLI_Id, HashSet<int> checkedPLI_Ids = null)
    {
        if (PLI_Id == 0)
        {
            return null;
        }

        var pccs = _cache.PriceCollectionCalculations.GetAll(OFF_Id, PLI_Id);
        var tollArticle = pccs.FirstOrDefault(pcc => pcc.PCC_TollFee && pcc.Active);
        if (tollArticle is not null)
        {
            return tollArticle;
        }

        if (checkedPLI_Ids == null)
        {
            checkedPLI_Ids = new HashSet<int>();
        }
        if (checkedPLI_Ids.Contains(PLI_Id))
        {
            return null;
        }
        checkedPLI_Ids.Add(PLI_Id); //prevent endless loop in case of cyclic dependencies

        var priceList = _cache.PriceLists.GetSingle(OFF_Id, PLI_Id, true);
        // The parent id replaces PLI_Id; a parent of 0 ends the recursion on the next call.
        PLI_Id = priceList.PLI_PLI_Id_Parent;
        return GetTollArticle(OFF_Id, PLI_Id, checkedPLI_Ids);

    }

    /// <summary>
    /// Rebuilds the delivery's toll data. del.Tolls is always replaced from tollDistances unless
    /// tolls are locked. The toll price items are replaced only when a toll article exists and none
    /// of its items is invoiced. Old items are removed before the enabled and null checks, so a
    /// disabled calculation clears toll items without adding new ones.
    /// </summary>
    public void ClearAndCreateTollArticles(Delivery del, Dictionary<string, (GisProvider.Data.Toll toll, Shipment s, int? vhc, int? emp, int? sco)> tollDistances, bool tollCalculationEnabled)
    {
        const int calculatedCount = 1;

        if (del.LockTolls)
        {
            return;
        }

        var firstFoundTollArticle = GetTollArticle(del.OFF_Id, del.DEL_PLI_Id);
        del.Tolls = tollDistances?.Select(d => new Toll(d.Value.toll)).ToList() ?? new List<Toll>();

        if (firstFoundTollArticle is null)
        {
            return;
        }

        // One invoiced item of the toll article freezes all of its items; del.Tolls has already
        // been replaced at this point.
        if (del.PriceItems.Any(p => p.PIT_PCC_Id == firstFoundTollArticle.PCC_Id && p.PIT_DIS_Id == DIS_DeliveryInvoiceStatus.Invoiced))
        {
            return;
        }

        IEnumerable<PriceItem> tollPriceItems = del.PriceItems.Where(x => x.PIT_PCC_Id == firstFoundTollArticle.PCC_Id).ToArray();

        var logResourceSets = new Dictionary<string, (int? vhc, int? emp, int? sco)>();

        // True when every shipment, including inactive and deleted ones, has a Resource; an empty
        // shipment list also yields true. Together with a single distinct resource triple among
        // active, non-deleted shipments, this decides whether new toll items share that one
        // resource.
        bool hasMoreThanOneShipment = del.Shipments.All(s => s.Resource is not null);
        List<(int vhc, int emp, int sco)> resourcesDelShipments = del.Shipments
            .Where(s => s.IsActive && !s.Delete)
            .Select(s => (vhc: s.SHI_VHC_Id, emp: s.SHI_EMP_Id, sco: s.SHI_SCO_Id))
            .Distinct()
            .Select(r => (vhc: r.vhc, emp: r.emp, sco: r.sco))
            .ToList();

        // Under collection-group summarising without that single shared resource, each old item's
        // vehicle, employee and subcontractor are remembered under its description. The first item
        // for a description wins, so the new items below can get the same resources back.
        foreach (PriceItem priceItem in tollPriceItems ?? Enumerable.Empty<PriceItem>())
        {
            if (del.PriceServiceType.PST_PDS_Id_Toll ==
                PDS_PriceDistanceSummarising.SummarizeByCollectionGroup)
            {
                if (!hasMoreThanOneShipment || resourcesDelShipments.Count != 1)
                    logResourceSets.TryAdd(priceItem.PIT_Descr, (priceItem.Vehicle?.VHC_Id, priceItem.Employee?.EMP_Id,
                        priceItem.Subcontractor?.SCO_Id));
            }

            // Saved items are only flagged for deletion through the collection's indexer. Unsaved
            // items, with PIT_Id 0, are removed outright on the next line.
            if (priceItem.PIT_Id != 0)
            {
                del.PriceItems[del.OFF_Id, priceItem.PIT_Id].Delete = true;
            }
        }

        del.PriceItems.RemoveRange(tollPriceItems.Where(p => p.PIT_Id == 0).ToList());

        if (!tollCalculationEnabled || tollDistances is null)
        {
            return;
        }

        var currencies = _cache.Currencies.GetAll(del.OFF_Id, false);
        var convertCurrency = del.PriceServiceType.PST_TollLocalCurrency;
        var newPriceItems = new List<PriceItem>();

        foreach ((GisProvider.Data.Toll toll, Shipment shipment, int? vhc, int? emp, int? sco) in tollDistances.Values)
        {
            var currency = currencies.FirstOrDefault(x => x.Code == toll.Currency);
            // The rate converts from the toll's currency into the delivery's price-list currency
            // at the order date. It is null when the currency code is not in the cache.
            var currencyRate = currency?.GetCurrencyRate(del.CUR_Id_PriceList, del.DEL_OrderDate);

            // Toll costs are handled as currency subunits: the cost is divided by the currency's
            // subunit count, or by 100 when there is none. A cost of 1250 with 100 subunits
            // becomes a fixed price of 12.50.
            var toSubUnit = currency?.CUR_Subunit > 0 ? currency.CUR_Subunit : 100;
            var tollPriceItem = _dataPriceItemFactory.Create(del);
            tollPriceItem.OFF_Id = del.OFF_Id;

            tollPriceItem.IgnoreUpdatePccData = true; // do not call update pcc data now;
            tollPriceItem.PIT_PCC_Id = firstFoundTollArticle.PCC_Id;
            tollPriceItem.UpdatePccIdChanged(false);
            tollPriceItem.IgnoreUpdatePccData = false;

            if (shipment != null)
            {
                tollPriceItem.Shipment = shipment;
                tollPriceItem.PIT_SHI_Id = shipment.SHI_Id;
            }

            // With local-currency tolls, the item takes the toll's own currency and the cost stays
            // unconverted. Otherwise the item keeps its default currency and the cost is
            // multiplied by the rate. A missing rate then leaves the fixed price null.
            tollPriceItem.PIT_CUR_Id =
                (convertCurrency && currency is not null) ? currency.CUR_Id : tollPriceItem.PIT_CUR_Id; // Landeswährung

            var fixedPrice = !convertCurrency ? toll.Cost * currencyRate : toll.Cost;

            tollPriceItem.PIT_FixedPrice = fixedPrice / toSubUnit;

            // Descriptions are also the lookup key for the remembered resources, so matching
            // depends on the exact text, including any error prefix.
            tollPriceItem.PIT_Descr = GetPriceItemDescr(toll, currency is not null, currencyRate.GetValueOrDefault() != 0);

            tollPriceItem.PIT_Quantity = calculatedCount;
            tollPriceItem.PIT_Unit1Quantity = toll.Distance > 0 ? toll.Distance : null;

            if (del.PriceServiceType.PST_PDS_Id_Toll ==
                PDS_PriceDistanceSummarising.SummarizeByCollectionGroup)
            {
                // The tuple order is vehicle, employee, subcontractor, but the setter takes
                // employee, vehicle, subcontractor. Missing ids become 0.
                var tollResource = ((int?)null, (int?)null, (int?)null);

                if (hasMoreThanOneShipment && resourcesDelShipments.Count == 1)
                {
                    var resources = resourcesDelShipments.Single();
                    tollResource = (resources.vhc, resources.emp, resources.sco);
                }
                else
                {
                    if (logResourceSets.TryGetValue(tollPriceItem.PIT_Descr, out (int?, int?, int?) value))
                        tollResource = value;
                }

                tollPriceItem.ResourceCreditingUnit.ResourceHelper.SetResourceWithoutTriggeringEvents(del.OFF_Id, tollResource.Item2.GetValueOrDefault(), tollResource.Item1.GetValueOrDefault(), tollResource.Item3.GetValueOrDefault(), false);
            }

            else if (del.PriceServiceType.PST_PDS_Id_Toll ==
                     PDS_PriceDistanceSummarising.NoSummarising)
            {
                // Without summarising, each toll keeps the resources that came with its own entry.
                tollPriceItem.ResourceCreditingUnit.ResourceHelper.SetResourceWithoutTriggeringEvents(del.OFF_Id, emp.GetValueOrDefault(), vhc.GetValueOrDefault(), sco.GetValueOrDefault(), false);
            }
            

            tollPriceItem.SetCreditStatus();

            newPriceItems.Add(tollPriceItem);

        }

        // Other summarising modes set no resources. All new items are added in one call after the
        // loop.
        del.PriceItems.AddRange(newPriceItems);
    }

    /// <summary>
    /// Builds the item text. A missing currency adds a prefix naming the unknown currency code;
    /// otherwise a missing rate adds a different prefix. The toll's text follows, or the text for
    /// its toll type when the toll has no text.
    /// </summary>
    private static string GetPriceItemDescr(GisProvider.Data.Toll toll, bool currencyFound, bool currencyRateFound)
    {
        string descr = "";
        if (!currencyFound)
        {
            descr = $"({TerminologyProvider.GetTerminology("PRI_ERR_NoCurrencyFound")} - {toll.Currency}) ";
        }
        else if (!currencyRateFound)
        {
            descr = $"({TerminologyProvider.GetTerminology("PRI_ERR_NoConversionRateAvailable")}) ";
        }

        if (string.IsNullOrEmpty(toll.Text))
        {
            descr += Toll.GetTollTypeText(toll.TollType);
        }
        else
        {
            descr += toll.Text;
        }
        
        return descr;
    }

    /// <summary>
    /// Turns eligible price lines into percentage fuel surcharge lines. An empty list is returned
    /// when the only rate is 0 under key 0. With separatePriceItems, the work is repeated for each
    /// price item.
    /// </summary>
    public List<PriceObject> CreateFuelExtraPrices(Dictionary<int, decimal> fuelExtraRates, List<PriceObject> original, bool isCorrection, bool grossCalculation, bool separatePriceItems)
    {
        Dictionary<string, decimal> valueSums = new Dictionary<string, decimal>();
        Dictionary<string, decimal> resourceValueSums = new Dictionary<string, decimal>();
        List<PriceObject> result = new List<PriceObject>();

        if (fuelExtraRates.Count == 1 && fuelExtraRates[0] == decimal.Zero)
        {
            return result;
        }
        
        if (separatePriceItems)
        {
            return CreateFuelExtraPricesPerPriceItem(fuelExtraRates, original, isCorrection, grossCalculation);
        }
        
        PriceObject fuelExtraObject;
        string key;


        foreach (var price in original)
        {
            // Discounts and lines flagged NoFuelExtra are skipped. Every surcharge created below
            // carries that flag, so feeding results back in cannot surcharge a surcharge.
            if (price.PRI_PPT_Id != PPT_PricePriceType.Discount && !price.PRI_NoFuelExtra)
            {
                // A line keeps its own article in the key only when a rate exists for that
                // article; all other lines are pooled under article 0 and charged at the rate
                // stored for key 0.
                if (price.PRI_PCC_Id != 0 && fuelExtraRates.ContainsKey(price.PRI_PCC_Id))
                {
                    key = Util.GetKeyFromId(price.OFF_Id, price.PRI_TAX_Id, price.PRI_CUR_Id_Pricelist, price.PRI_PCC_Id);
                }
                else
                {
                    key = Util.GetKeyFromId(price.OFF_Id, price.PRI_TAX_Id, price.PRI_CUR_Id_Pricelist, 0);
                }
                if (!valueSums.ContainsKey(key))
                {
                    valueSums.Add(key, 0);
                }
                if (!resourceValueSums.ContainsKey(key))
                {
                    resourceValueSums.Add(key, 0);
                }
                resourceValueSums[key] += Util.CheckForNullDecimal(price.PRI_ResourceValue_Pricelist);
                // In a gross calculation, a line with a non-zero price contributes its resource
                // value to the price base; zero-priced lines contribute their price, which is 0.
                if (grossCalculation && price.PRI_Price_Pricelist != decimal.Zero)
                {
                    valueSums[key] += Util.CheckForNullDecimal(price.PRI_ResourceValue_Pricelist);
                }
                else
                {
                    valueSums[key] += price.PRI_Price_Pricelist;
                }
            }
        }
        int offId = 0, taxId = 0, curId = 0, pccId = 0;
        foreach (var controlKey in valueSums.Keys)
        {
            // A key that cannot be split back into its ids aborts the whole call with null,
            // discarding surcharges already built.
            if (!Util.GetIdFromKey(controlKey, out offId, out taxId, out curId, out pccId))
            {
                return null;
            }
            fuelExtraObject = _pricePriceObjectFactory.Create();
            fuelExtraObject.PRI_PMO_Id = PMO_PriceMode.FollowingUp;
            if (isCorrection)
            {
                fuelExtraObject.PRI_PPT_Id = PPT_PricePriceType.FuelExtraPriceCorrection;
            }
            else
            {
                fuelExtraObject.PRI_PPT_Id = PPT_PricePriceType.FuelExtraPrice;
            }
            fuelExtraObject.PRI_RPC_Id = RPC_ResourcePriceCopyMode.PriceLine;
            fuelExtraObject.PRI_NoFuelExtra = true;
            fuelExtraObject.OFF_Id = offId;
            fuelExtraObject.PRI_TAX_Id = taxId;
            if (offId != 0 && taxId != 0)
            {
                fuelExtraObject.PRI_TaxRate = _cache.TaxRates.GetSingle(offId, taxId, true).TAX_TaxRate;
            }
            fuelExtraObject.PRI_CUR_Id_Pricelist = curId;
            fuelExtraObject.PRI_PCC_Id = pccId;
            fuelExtraObject.PRI_FuelExtraRate = fuelExtraRates[pccId];
            // Rate times base: a rate of 0.05 on a base of 200 gives a price of 10 and a unit
            // quantity of 5, shown with the unit "%". The resource value is scaled by the same
            // rate.
            fuelExtraObject.PRI_Price_Pricelist = fuelExtraRates[pccId] * valueSums[controlKey];
            fuelExtraObject.PRI_UnitName = "%";
            fuelExtraObject.PRI_UnitQuantity = fuelExtraRates[pccId] * new decimal(100);
            fuelExtraObject.PRI_ResourceValue_Pricelist = fuelExtraRates[pccId] * resourceValueSums[controlKey];
            result.Add(fuelExtraObject);
        }
        return result;
    }

    /// <summary>
    /// Groups the lines by price item id and runs the pooled calculation on each group separately.
    /// The item id is then written onto each result, since the summing key does not carry it.
    /// </summary>
    public List<PriceObject> CreateFuelExtraPricesPerPriceItem(Dictionary<int, decimal> fuelExtraRates,
        List<PriceObject> original, bool isCorrection, bool grossCalculation)
    {
        var resultPrices = new List<PriceObject>();
        List<PriceObject> objects;
        var pricesByPriceItemId = new Dictionary<int, List<PriceObject>>();
        foreach (var priceObject in original)
        {
            if (!pricesByPriceItemId.TryGetValue(priceObject.PRI_PIT_Id, out var objList))
            {
                objList = new List<PriceObject>();
                pricesByPriceItemId.Add(priceObject.PRI_PIT_Id, objList);
            }
            objList.Add(priceObject);
        }
        foreach (var keyValue in pricesByPriceItemId)
        {
            objects = CreateFuelExtraPrices(fuelExtraRates, keyValue.Value, isCorrection, grossCalculation, false);
            foreach (var o in objects)
            {
                o.PRI_PIT_Id = keyValue.Key;
            }
            resultPrices.AddRange(objects);
        }

        return resultPrices;
    }

    /// <summary>
    /// Currency counterpart of CreateFuelExtraPrices. It follows the same key pooling, gross
    /// handling and rate arithmetic, but honours NoCurrencyExtra and keeps no separate
    /// resource-value sum, so the surcharges get no resource value.
    /// </summary>
    public List<PriceObject> CreateCurrencyExtraPrices(Dictionary<int, decimal> CurrencyExtraRates, List<PriceObject> original, bool isCorrection, bool grossCalculation, bool separatePriceItems)
    {
        Dictionary<string, decimal> valueSums = new Dictionary<string, decimal>();
        List<PriceObject> result = new List<PriceObject>();

        if (CurrencyExtraRates.Count == 1 && CurrencyExtraRates[0] == decimal.Zero)
        {
            return result;
        }

        if (separatePriceItems)
        {
            return CreateCurrencyExtraPricesPerPriceItem(CurrencyExtraRates, original, isCorrection, grossCalculation);
        }
        
        PriceObject CurrencyExtraObject;
        string key;


        foreach (var price in original)
        {
            if (price.PRI_PPT_Id != PPT_PricePriceType.Discount && !price.PRI_NoCurrencyExtra)
            {
                if (price.PRI_PCC_Id != 0 && CurrencyExtraRates.ContainsKey(price.PRI_PCC_Id))
                {
                    key = Util.GetKeyFromId(price.OFF_Id, price.PRI_TAX_Id, price.PRI_CUR_Id_Pricelist, price.PRI_PCC_Id);
                }
                else
                {
                    key = Util.GetKeyFromId(price.OFF_Id, price.PRI_TAX_Id, price.PRI_CUR_Id_Pricelist, 0);
                }
                if (!valueSums.ContainsKey(key))
                {
                    valueSums.Add(key, 0);
                }
                if (grossCalculation && price.PRI_Price_Pricelist != decimal.Zero)
                {
                    valueSums[key] += Util.CheckForNullDecimal(price.PRI_ResourceValue_Pricelist);
                }
                else
                {
                    valueSums[key] += price.PRI_Price_Pricelist;
                }
            }
        }
        int offId = 0, taxId = 0, curId = 0, pccId = 0;
        foreach (var controlKey in valueSums.Keys)
        {
            if (!Util.GetIdFromKey(controlKey, out offId, out taxId, out curId, out pccId))
            {
                return null;
            }
            CurrencyExtraObject = _pricePriceObjectFactory.Create();
            CurrencyExtraObject.PRI_PMO_Id = PMO_PriceMode.FollowingUp;
            if (isCorrection)
            {
                CurrencyExtraObject.PRI_PPT_Id = PPT_PricePriceType.CurrencyExtraPriceCorrection;
            }
            else
            {
                CurrencyExtraObject.PRI_PPT_Id = PPT_PricePriceType.CurrencyExtraPrice;
            }
            CurrencyExtraObject.PRI_RPC_Id = RPC_ResourcePriceCopyMode.PriceLine;
            // Flagging the result NoCurrencyExtra keeps it out of any later currency surcharge
            // base.
            CurrencyExtraObject.PRI_NoCurrencyExtra = true;
            CurrencyExtraObject.OFF_Id = offId;
            CurrencyExtraObject.PRI_TAX_Id = taxId;
            if (offId != 0 && taxId != 0)
            {
                CurrencyExtraObject.PRI_TaxRate = _cache.TaxRates.GetSingle(offId, taxId, true).TAX_TaxRate;
            }
            CurrencyExtraObject.PRI_CUR_Id_Pricelist = curId;
            CurrencyExtraObject.PRI_PCC_Id = pccId;
            CurrencyExtraObject.PRI_CurrencyExtraRate = CurrencyExtraRates[pccId];
            CurrencyExtraObject.PRI_Price_Pricelist = CurrencyExtraRates[pccId] * valueSums[controlKey];
            CurrencyExtraObject.PRI_UnitName = "%";
            CurrencyExtraObject.PRI_UnitQuantity = CurrencyExtraRates[pccId] * new decimal(100);
            result.Add(CurrencyExtraObject);
        }
        return result;
    }

    /// <summary>
    /// Per-item split for currency surcharges, working the same way as
    /// CreateFuelExtraPricesPerPriceItem.
    /// </summary>
    public List<PriceObject> CreateCurrencyExtraPricesPerPriceItem(Dictionary<int, decimal> CurrencyExtraRates,
        List<PriceObject> original, bool isCorrection, bool grossCalculation)
    {
        var resultPrices = new List<PriceObject>();
        List<PriceObject> objects;
        var pricesByPriceItemId = new Dictionary<int, List<PriceObject>>();
        foreach (var priceObject in original)
        {
            if (!pricesByPriceItemId.TryGetValue(priceObject.PRI_PIT_Id, out var objList))
            {
                objList = new List<PriceObject>();
                pricesByPriceItemId.Add(priceObject.PRI_PIT_Id, objList);
            }
            objList.Add(priceObject);
        }
        foreach (var keyValue in pricesByPriceItemId)
        {
            objects = CreateCurrencyExtraPrices(CurrencyExtraRates, keyValue.Value, isCorrection, grossCalculation, false);
            foreach (var o in objects)
            {
                o.PRI_PIT_Id = keyValue.Key;
            }
            resultPrices.AddRange(objects);
        }
        return resultPrices;
    }
}
