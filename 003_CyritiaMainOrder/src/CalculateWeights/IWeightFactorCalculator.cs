/*
 * Declares weight and dimension calculations for deliveries and their packages. These cover
 * per-package values such as volume, load meter, pallet places and extra dimensions; totals and
 * pricing weights for a Delivery; and dimension data gathered from packages, products, capacities
 * or manual entry. Product summaries can be compared to detect a change. Several package
 * calculations also report a warning text and a calculated flag through out parameters.
 */
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Order.Data;

namespace Cyritia.Main.Order.CalculateWeights
{
    public interface IWeightFactorCalculator
    {
        /// <summary>
        /// Members take implicit values 0 to 15 in declaration order, so inserting one shifts the
        /// value of every member after it. GetRoundedWeight uses this enum, while
        /// GetCalculatedLengthWidthHeight uses WeightCalculation.Dimension instead.
        /// </summary>
        public enum Dimension
        {
            Weight,
            Volume,
            Pallet,
            LoadMeter,
            LengthWeight,
            ExtraDimension1,
            ExtraDimension2,
            ExtraDimension3,
            ExtraDimension4,
            ExtraDimension5,
            Quantity,
            Width,
            Height,
            Depth,
            PackageText,
            PackageGoodsType
        }

        decimal? CalculatePackageDepth(Package pac, Product packageType);
        string? CalculatePackageGoodsType(Package pac, Product packageType);
        decimal? CalculatePackageHeight(Package pac, Product packageType);
        /// <summary>
        /// Besides the value, this reports a warning text and a load meter flag; that flag matches
        /// the loadmeterCalculated input of CalculatePackagePalletPlace, so a caller can pass it on
        /// there.
        /// </summary>
        decimal? CalculatePackageLoadMeter(WeightCalculation weightCalculation, Package pac, Product packageType, DimensionData calcPacDimensions, out string loadMeterWarningText, out bool loadMeterCalculated);
        decimal? CalculatePackagePalletPlace(WeightCalculation weightCalculation, Package pac, Product packageType, DimensionData calcPacDimensions, out string palletPlaceWarningText, bool loadmeterCalculated, out bool palletplaceCalculated);
        int? CalculatePackageQuantity(Package pac, Product packageType);
        string CalculatePackageText(Package pac, Product packageType);
        /// <summary>
        /// extraDimensionNumber picks one extra dimension; both the enum and
        /// CalculateTotalExtraDimensionWeight count five of them.
        /// </summary>
        decimal? CalculatePackageTotalExtraDimension(Package pac, Product packageType, int extraDimensionNumber);
        decimal? CalculatePackageTotalWeight(Package pac, Product packageType);
        decimal? CalculatePackageVolume(WeightCalculation weightCalculation, Package pac, Product packageType, DimensionData calcPacDimension, out string volumeWarningText, out bool volumeCalculated);
        decimal? CalculatePackageWidth(Package pac, Product packageType);
        decimal CalculatePricingWeight(DimensionData weights, Delivery del, WeightCalculation weightCalculation);
        decimal CalculatePricingWeightForPackage(Package pac, WeightCalculation weightCalculation);
        decimal CalculateTotalExtraDimensionWeight(WeightCalculation weightCalculation, decimal extra1, decimal extra2, decimal extra3, decimal extra4, decimal extra5);
        decimal CalculateTotalPricingWeightForAllPackages(Delivery del, WeightCalculation weightCalculation);
        bool CalculateWeights(Delivery del);
        /// <summary>
        /// This overload works on already gathered DimensionData and returns a nullable result,
        /// unlike the Delivery overload's bool, so callers check for null.
        /// </summary>
        DimensionData? CalculateWeights(DimensionData calculatedDimensions, WeightCalculation wca);
        /// <summary>
        /// Applies source to dd in place and returns nothing; the replace flag selects how the
        /// values are applied.
        /// </summary>
        void ConsiderDimensions(DimensionDataWithPackages dd, DimensionData source, bool replace);
        bool DontOverwriteSavedDimensions(Product packageType, bool isPackageSaved);
        DimensionDataWithPackages GetCalculatedDimensionData(Delivery del, WeightCalculation weightCalculation);
        (decimal length, decimal width, decimal height, bool sizeCheckOk, string sizeErrorMessage) GetCalculatedLengthWidthHeight(WeightCalculation weightCalculation, DimensionData calcPacDimensions, WeightCalculation.Dimension dimension);
        DimensionData GetCapacityDimensions(Delivery del);
        DimensionData GetManualDimensions(Delivery del);
        /// <summary>
        /// PRO_Id defaults to 0 when omitted.
        /// </summary>
        DimensionData GetPackagesDimensions(Delivery del, WeightCalculation weightCalculation, int PRO_Id = 0);
        string GetPalletPlaceWarningText(WeightCalculation weightCalculation);
        DimensionData GetProductDimensions(Delivery del);
        DimensionData GetProductDimensions(DeliveryProduct deliveryProduct);
        /// <summary>
        /// Returns an int-to-int map; ProductSummaryDiffers takes two maps of this shape, such as
        /// one taken earlier and one taken now.
        /// </summary>
        Dictionary<int, int> GetProductSummary(Delivery del);
        decimal? GetRoundedWeight(WeightCalculation weightCalculation, Dimension dim, DimensionData data);
        /// <summary>
        /// Takes six ids and may return null, so callers must handle a null result.
        /// </summary>
        WeightCalculation? GetWeightCalculation(int OFF_Id, int PLI_Id, int PST_Id, int CUS_Id, int WCA_Id_ResourcePriceList, int WCA_Id_PriceCollectionCalculation);
        bool ProductSummaryDiffers(Dictionary<int, int> original, Dictionary<int, int> current);
        void RefreshDeliveryProducts(Delivery del);
    }
}
