using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;
using static Cyritia.Main.Common.CacheItems.SelectableItems.WeightCalculation;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

/// <summary>
/// Represents a cache item that encapsulates weight calculation data used for shipping and logistics operations. Provides access to weight, volume, and
/// pallet-related settings, factors, and properties for determining shipment costs and handling calculations.
/// </summary>
/// <remarks>Each WeightCalculation instance wraps a <see cref="Model.Cache.WeightCalculation"/> object and exposes
/// properties that reflect the underlying configuration for various calculation methods, such as volume, load meter, and
/// pallet-based pricing. Use this class to access and modify weight calculation parameters within the application. All
/// property changes are propagated to the underlying model and notify observers of updates.</remarks>
public class WeightCalculation(IWeightCalculationFactory weightCalculationFactory, ICache cache) : CacheItem<Model.Cache.WeightCalculation>
{
    /// <summary>
    /// Used by OverrideSettings to create the merged instance, so the copy gets the same
    /// dependencies as this one.
    /// </summary>
    protected readonly IWeightCalculationFactory _weightCalculationFactory = weightCalculationFactory;
    /// <summary>
    /// Read on every access to LengthRuleSet.
    /// </summary>
    protected readonly ICache _cache = cache;

    /// <summary>
    /// Gets the unique identifier for the WeightCalculationAction.
    /// </summary>
    public int WCA_Id { get => Id; private set { if (Id != value) { Id = value; OnPropertyChanged(nameof(WCA_Id)); } } }
    /// <summary>
    /// Gets the RRS id. This is the ResultRuleSet id from the Logistic Worksheet. The ruleset follows a different way when the cost is above the specified max.
    /// </summary>
    public int WCA_RRS_Id { get => _model.WCA_RRS_Id; private set { if (_model.WCA_RRS_Id != value) { _model.WCA_RRS_Id = value; OnPropertyChanged(nameof(WCA_RRS_Id)); } } }
    /// <summary>
    /// Gets the RRS id for volume based shipments. This is the ResultRuleSet id from the Logistic Worksheet. The ruleset follows a different way when the cost is above the specified max.
    /// </summary>
    public int WCA_RRS_Id_VolumeWeight { get => _model.WCA_RRS_Id_VolumeWeight; private set { if (_model.WCA_RRS_Id_VolumeWeight != value) { _model.WCA_RRS_Id_VolumeWeight = value; OnPropertyChanged(nameof(WCA_RRS_Id_VolumeWeight)); } } }
    /// <summary>
    /// Gets the RRS id for pallet based shipments. This is the ResultRuleSet id from the Logistic Worksheet. The ruleset follows a different way when the cost is above the specified max.
    /// </summary>
    public int WCA_RRS_Id_PalletWeight { get => _model.WCA_RRS_Id_PalletWeight; private set { if (_model.WCA_RRS_Id_PalletWeight != value) { _model.WCA_RRS_Id_PalletWeight = value; OnPropertyChanged(nameof(WCA_RRS_Id_PalletWeight)); } } }
    /// <summary>
    /// Gets the RRS id for loadmeter based shipments. This is the ResultRuleSet id from the Logistic Worksheet. The ruleset follows a different way when the cost is above the specified max.
    /// </summary>
    public int WCA_RRS_Id_LoadMeterWeight { get => _model.WCA_RRS_Id_LoadMeterWeight; private set { if (_model.WCA_RRS_Id_LoadMeterWeight != value) { _model.WCA_RRS_Id_LoadMeterWeight = value; OnPropertyChanged(nameof(WCA_RRS_Id_LoadMeterWeight)); } } }
    /// <summary>
    /// Gets the RRS id for ExtraDimension1 based shipments. This is the ResultRuleSet id from the Logistic Worksheet. The ruleset follows a different way when the cost is above the specified max.
    /// </summary>
    public int WCA_RRS_Id_ExtraDimension1Weight { get => _model.WCA_RRS_Id_ExtraDimension1Weight; private set { if (_model.WCA_RRS_Id_ExtraDimension1Weight != value) { _model.WCA_RRS_Id_ExtraDimension1Weight = value; OnPropertyChanged(nameof(WCA_RRS_Id_ExtraDimension1Weight)); } } }
    /// <summary>
    /// Gets the RRS id for ExtraDimension2 based shipments. This is the ResultRuleSet id from the Logistic Worksheet. The ruleset follows a different way when the cost is above the specified max.
    /// </summary>
    public int WCA_RRS_Id_ExtraDimension2Weight { get => _model.WCA_RRS_Id_ExtraDimension2Weight; private set { if (_model.WCA_RRS_Id_ExtraDimension2Weight != value) { _model.WCA_RRS_Id_ExtraDimension2Weight = value; OnPropertyChanged(nameof(WCA_RRS_Id_ExtraDimension2Weight)); } } }
    /// <summary>
    /// Gets the RRS id for ExtraDimension3 based shipments. This is the ResultRuleSet id from the Logistic Worksheet. The ruleset follows a different way when the cost is above the specified max.
    /// </summary>
    public int WCA_RRS_Id_ExtraDimension3Weight { get => _model.WCA_RRS_Id_ExtraDimension3Weight; private set { if (_model.WCA_RRS_Id_ExtraDimension3Weight != value) { _model.WCA_RRS_Id_ExtraDimension3Weight = value; OnPropertyChanged(nameof(WCA_RRS_Id_ExtraDimension3Weight)); } } }
    /// <summary>
    /// Gets the RRS id for ExtraDimension4 based shipments. This is the ResultRuleSet id from the Logistic Worksheet. The ruleset follows a different way when the cost is above the specified max.
    /// </summary>
    public int WCA_RRS_Id_ExtraDimension4Weight { get => _model.WCA_RRS_Id_ExtraDimension4Weight; private set { if (_model.WCA_RRS_Id_ExtraDimension4Weight != value) { _model.WCA_RRS_Id_ExtraDimension4Weight = value; OnPropertyChanged(nameof(WCA_RRS_Id_ExtraDimension4Weight)); } } }
    /// <summary>
    /// Gets the RRS id for ExtraDimension5 based shipments. This is the ResultRuleSet id from the Logistic Worksheet. The ruleset follows a different way when the cost is above the specified max.
    /// </summary>
    public int WCA_RRS_Id_ExtraDimension5Weight { get => _model.WCA_RRS_Id_ExtraDimension5Weight; private set { if (_model.WCA_RRS_Id_ExtraDimension5Weight != value) { _model.WCA_RRS_Id_ExtraDimension5Weight = value; OnPropertyChanged(nameof(WCA_RRS_Id_ExtraDimension5Weight)); } } }
    /// <summary>
    /// Gets the RRS id for volumen (m3) based shipments. This is the ResultRuleSet id from the Logistic Worksheet.
    /// </summary>
    public int WCA_RRS_Id_Volume { get => _model.WCA_RRS_Id_Volume; private set { if (_model.WCA_RRS_Id_Volume != value) { _model.WCA_RRS_Id_Volume = value; OnPropertyChanged(nameof(WCA_RRS_Id_Volume)); } } }
    /// <summary>
    /// Gets the RRS id for loadmeter based shipments. This is the ResultRuleSet id from the Logistic Worksheet.
    /// </summary>
    public int WCA_RRS_Id_LoadMeter { get => _model.WCA_RRS_Id_LoadMeter; private set { if (_model.WCA_RRS_Id_LoadMeter != value) { _model.WCA_RRS_Id_LoadMeter = value; OnPropertyChanged(nameof(WCA_RRS_Id_LoadMeter)); } } }
    /// <summary>
    /// Gets the RRS id for pallet based shipments. This is the ResultRuleSet id from the Logistic Worksheet.
    /// </summary>
    public int WCA_RRS_Id_Pallet { get => _model.WCA_RRS_Id_Pallet; private set { if (_model.WCA_RRS_Id_Pallet != value) { _model.WCA_RRS_Id_Pallet = value; OnPropertyChanged(nameof(WCA_RRS_Id_Pallet)); } } }
    /// <summary>
    /// Gets the unique identifier for the length ruleset (length weight calculator) to use for the calculation.
    /// </summary>
    public int WCA_LRS_Id { get => _model.WCA_LRS_Id; private set { if (_model.WCA_LRS_Id != value) { _model.WCA_LRS_Id = value; OnPropertyChanged(nameof(WCA_LRS_Id)); } } }
    /// <summary>
    /// Gets the name of the action.
    /// </summary>
    public string WCA_Name { get => Name; private set { if (Name != value) { Name = value; OnPropertyChanged(nameof(WCA_Name)); } } }
    /// <summary>
    /// Gets the description associated with the WCA_Descr of the weight calculation.
    /// </summary>
    public string WCA_Descr { get => _model.WCA_Descr; private set { if (_model.WCA_Descr != value) { _model.WCA_Descr = value; OnPropertyChanged(nameof(WCA_Descr)); } } }
    /// <summary>
    /// Used if we want the user to be overriding the rule.
    /// </summary>
    public decimal? WCA_VolumeFactor { get => _model.WCA_VolumeFactor; private set { if (_model.WCA_VolumeFactor != value) { _model.WCA_VolumeFactor = value; OnPropertyChanged(nameof(WCA_VolumeFactor)); } } }
    /// <summary>
    /// Used if we want the user to be overriding the rule.
    /// </summary>
    public decimal? WCA_PalletFactor { get => _model.WCA_PalletFactor; private set { if (_model.WCA_PalletFactor != value) { _model.WCA_PalletFactor = value; OnPropertyChanged(nameof(WCA_PalletFactor)); } } }
    /// <summary>
    /// Used if we want the user to be overriding the rule.
    /// </summary>
    public decimal? WCA_LoadMeterFactor { get => _model.WCA_LoadMeterFactor; private set { if (_model.WCA_LoadMeterFactor != value) { _model.WCA_LoadMeterFactor = value; OnPropertyChanged(nameof(WCA_LoadMeterFactor)); } } }
    /// <summary>
    /// Used if we want the user to be overriding the rule.
    /// </summary>
    public decimal? WCA_ExtraDimension1Factor { get => _model.WCA_ExtraDimension1Factor; private set { if (_model.WCA_ExtraDimension1Factor != value) { _model.WCA_ExtraDimension1Factor = value; OnPropertyChanged(nameof(WCA_ExtraDimension1Factor)); } } }
    /// <summary>
    /// Used if we want the user to be overriding the rule.
    /// </summary>
    public decimal? WCA_ExtraDimension2Factor { get => _model.WCA_ExtraDimension2Factor; private set { if (_model.WCA_ExtraDimension2Factor != value) { _model.WCA_ExtraDimension2Factor = value; OnPropertyChanged(nameof(WCA_ExtraDimension2Factor)); } } }
    /// <summary>
    /// Used if we want the user to be overriding the rule.
    /// </summary>
    public decimal? WCA_ExtraDimension3Factor { get => _model.WCA_ExtraDimension3Factor; private set { if (_model.WCA_ExtraDimension3Factor != value) { _model.WCA_ExtraDimension3Factor = value; OnPropertyChanged(nameof(WCA_ExtraDimension3Factor)); } } }
    /// <summary>
    /// Used if we want the user to be overriding the rule.
    /// </summary>
    public decimal? WCA_ExtraDimension4Factor { get => _model.WCA_ExtraDimension4Factor; private set { if (_model.WCA_ExtraDimension4Factor != value) { _model.WCA_ExtraDimension4Factor = value; OnPropertyChanged(nameof(WCA_ExtraDimension4Factor)); } } }
    /// <summary>
    /// Used if we want the user to be overriding the rule.
    /// </summary>
    public decimal? WCA_ExtraDimension5Factor { get => _model.WCA_ExtraDimension5Factor; private set { if (_model.WCA_ExtraDimension5Factor != value) { _model.WCA_ExtraDimension5Factor = value; OnPropertyChanged(nameof(WCA_ExtraDimension5Factor)); } } }
    /// <summary>
    /// Gets a value indicating whether the first individual calculation extra cost is enabled.
    /// </summary>
    public bool? WCA_IndividualCalculationExtra1 { get => _model.WCA_IndividualCalculationExtra1; private set { if (_model.WCA_IndividualCalculationExtra1 != value) { _model.WCA_IndividualCalculationExtra1 = value; OnPropertyChanged(nameof(WCA_IndividualCalculationExtra1)); } } }
    /// <summary>
    /// Gets a value indicating whether to include the second extra cost in individual calculations.
    /// </summary>
    public bool? WCA_IndividualCalculationExtra2 { get => _model.WCA_IndividualCalculationExtra2; private set { if (_model.WCA_IndividualCalculationExtra2 != value) { _model.WCA_IndividualCalculationExtra2 = value; OnPropertyChanged(nameof(WCA_IndividualCalculationExtra2)); } } }
    /// <summary>
    /// Gets a value indicating whether the third individual calculation extra cost is enabled.
    /// </summary>
    public bool? WCA_IndividualCalculationExtra3 { get => _model.WCA_IndividualCalculationExtra3; private set { if (_model.WCA_IndividualCalculationExtra3 != value) { _model.WCA_IndividualCalculationExtra3 = value; OnPropertyChanged(nameof(WCA_IndividualCalculationExtra3)); } } }
    /// <summary>
    /// Gets a value indicating whether to include the fourth extra cost in individual calculations.
    /// </summary>
    public bool? WCA_IndividualCalculationExtra4 { get => _model.WCA_IndividualCalculationExtra4; private set { if (_model.WCA_IndividualCalculationExtra4 != value) { _model.WCA_IndividualCalculationExtra4 = value; OnPropertyChanged(nameof(WCA_IndividualCalculationExtra4)); } } }
    /// <summary>
    /// Gets a value indicating whether the fifth individual extra weight should be calculated.
    /// </summary>
    public bool? WCA_IndividualCalculationExtra5 { get => _model.WCA_IndividualCalculationExtra5; private set { if (_model.WCA_IndividualCalculationExtra5 != value) { _model.WCA_IndividualCalculationExtra5 = value; OnPropertyChanged(nameof(WCA_IndividualCalculationExtra5)); } } }
    /// <summary>
    /// Gets a value indicating whether the logic is active or end of use.
    /// </summary>
    public bool WCA_Active { get => Active; private set { if (Active != value) { Active = value; OnPropertyChanged(nameof(WCA_Active)); } } }
    /// <summary>
    /// Gets a value indicating whether the volume should be calculated when determining shipment weight.
    /// </summary>
    public bool WCA_CalculateVolume { get => _model.WCA_CalculateVolume; private set { if (_model.WCA_CalculateVolume != value) { _model.WCA_CalculateVolume = value; OnPropertyChanged(nameof(WCA_CalculateVolume)); } } }
    /// <summary>
    /// Gets a value indicating whether the volume should only be calculated if the package is stackable.
    /// </summary>
    /// <remarks>This property is typically used to determine volume calculation behavior for packages that can
    /// be stacked, optimizing the calculation for shipping or storage purposes. The value is determined by the user when configuring the bill settings</remarks>
    public bool WCA_CalculateVolumeOnlyIfStackable { get => _model.WCA_CalculateVolumeOnlyIfStackable; private set { if (_model.WCA_CalculateVolumeOnlyIfStackable != value) { _model.WCA_CalculateVolumeOnlyIfStackable = value; OnPropertyChanged(nameof(WCA_CalculateVolumeOnlyIfStackable)); } } }
    /// <summary>
    /// Gets the maximum allowed length (core value) of the volume, if specified.
    /// </summary>
    public decimal? WCA_VolumeMaxLength { get => _model.WCA_VolumeMaxLength; private set { if (_model.WCA_VolumeMaxLength != value) { _model.WCA_VolumeMaxLength = value; OnPropertyChanged(nameof(WCA_VolumeMaxLength)); } } }
    /// <summary>
    /// Gets the maximum allowed width (core value) for the item.
    /// </summary>
    public decimal? WCA_VolumeMaxWidth { get => _model.WCA_VolumeMaxWidth; private set { if (_model.WCA_VolumeMaxWidth != value) { _model.WCA_VolumeMaxWidth = value; OnPropertyChanged(nameof(WCA_VolumeMaxWidth)); } } }
    /// <summary>
    /// Gets the maximum allowed height (core value) for the item.
    /// </summary>
    public decimal? WCA_VolumeMaxHeight { get => _model.WCA_VolumeMaxHeight; private set { if (_model.WCA_VolumeMaxHeight != value) { _model.WCA_VolumeMaxHeight = value; OnPropertyChanged(nameof(WCA_VolumeMaxHeight)); } } }
    /// <summary>
    /// Gets a value indicating whether the load meter the calculation method should be used.
    /// </summary>
    public bool WCA_CalculateLoadMeter { get => _model.WCA_CalculateLoadMeter; private set { if (_model.WCA_CalculateLoadMeter != value) { _model.WCA_CalculateLoadMeter = value; OnPropertyChanged(nameof(WCA_CalculateLoadMeter)); } } }
    /// <summary>
    /// Gets a value indicating whether the loadmeter calculation method should be only used if there is no volume
    /// </summary>
    public bool WCA_CalculateLoadMeterOnlyIfNoVolume { get => _model.WCA_CalculateLoadMeterOnlyIfNoVolume; private set { if (_model.WCA_CalculateLoadMeterOnlyIfNoVolume != value) { _model.WCA_CalculateLoadMeterOnlyIfNoVolume = value; OnPropertyChanged(nameof(WCA_CalculateLoadMeterOnlyIfNoVolume)); } } }
    /// <summary>
    /// Gets a value indicating whether the loadmeter calculation method should be only used if there is no length or weight
    /// </summary>
    /// <remarks>This property is typically used to determine eligibility for loadmeter calculations based on
    /// operational constraints. This is determined by the user in the weightcalculation / billsettings </remarks>
    public bool WCA_CalculateLoadMeterOnlyIfNoLengthWeight { get => _model.WCA_CalculateLoadMeterOnlyIfNoLengthWeight; private set { if (_model.WCA_CalculateLoadMeterOnlyIfNoLengthWeight != value) { _model.WCA_CalculateLoadMeterOnlyIfNoLengthWeight = value; OnPropertyChanged(nameof(WCA_CalculateLoadMeterOnlyIfNoLengthWeight)); } } }
    /// <summary>
    /// Gets the number of load meters per square meter.
    /// </summary>
    public decimal WCA_LoadMeterPerSquareMeter { get => _model.WCA_LoadMeterPerSquareMeter; private set { if (_model.WCA_LoadMeterPerSquareMeter != value) { _model.WCA_LoadMeterPerSquareMeter = value; OnPropertyChanged(nameof(WCA_LoadMeterPerSquareMeter)); } } }
    /// <summary>
    /// Gets the maximum allowed length for a load, if specified.
    /// </summary>
    public decimal? WCA_LoadMeterMaxLength { get => _model.WCA_LoadMeterMaxLength; private set { if (_model.WCA_LoadMeterMaxLength != value) { _model.WCA_LoadMeterMaxLength = value; OnPropertyChanged(nameof(WCA_LoadMeterMaxLength)); } } }
    /// <summary>
    /// Gets the maximum allowed width for a load meter measurement.
    /// </summary>
    public decimal? WCA_LoadMeterMaxWidth { get => _model.WCA_LoadMeterMaxWidth; private set { if (_model.WCA_LoadMeterMaxWidth != value) { _model.WCA_LoadMeterMaxWidth = value; OnPropertyChanged(nameof(WCA_LoadMeterMaxWidth)); } } }
    /// <summary>
    /// Gets the maximum allowed height for a load meter.
    /// </summary>
    public decimal? WCA_LoadMeterMaxHeight { get => _model.WCA_LoadMeterMaxHeight; private set { if (_model.WCA_LoadMeterMaxHeight != value) { _model.WCA_LoadMeterMaxHeight = value; OnPropertyChanged(nameof(WCA_LoadMeterMaxHeight)); } } }
    /// <summary>
    /// Gets a value indicating whether the pallet calculation method should be used.
    /// </summary>
    public bool WCA_CalculatePallet { get => _model.WCA_CalculatePallet; private set { if (_model.WCA_CalculatePallet != value) { _model.WCA_CalculatePallet = value; OnPropertyChanged(nameof(WCA_CalculatePallet)); } } }
    /// <summary>
    /// Gets a value indicating whether the pallet should only be included in the calculation if its measurements are a multiple of the standard pallet size.
    /// </summary>
    /// <remarks>This property is typically used to determine if a pallet meets the criteria for inclusion in
    /// shipping or logistics calculations based on its size.</remarks>
    public bool WCA_CalculatePalletOnlyIfMultipleOfPalletSize { get => _model.WCA_CalculatePalletOnlyIfMultipleOfPalletSize; private set { if (_model.WCA_CalculatePalletOnlyIfMultipleOfPalletSize != value) { _model.WCA_CalculatePalletOnlyIfMultipleOfPalletSize = value; OnPropertyChanged(nameof(WCA_CalculatePalletOnlyIfMultipleOfPalletSize)); } } }
    /// <summary>
    /// Gets the standard length for a pallet used in shipping calculations.
    /// </summary>
    public decimal? WCA_PalletLength { get => _model.WCA_PalletLength; private set { if (_model.WCA_PalletLength != value) { _model.WCA_PalletLength = value; OnPropertyChanged(nameof(WCA_PalletLength)); } } }
    /// <summary>
    /// Gets the standard width of a shipping pallet.
    /// </summary>
    public decimal? WCA_PalletWidth { get => _model.WCA_PalletWidth; private set { if (_model.WCA_PalletWidth != value) { _model.WCA_PalletWidth = value; OnPropertyChanged(nameof(WCA_PalletWidth)); } } }
    /// <summary>
    /// Gets the target number of pallets required for each load meter in this weight calculation.
    /// </summary>
    public decimal WCA_PalletPerLoadMeter { get => _model.WCA_PalletPerLoadMeter; private set { if (_model.WCA_PalletPerLoadMeter != value) { _model.WCA_PalletPerLoadMeter = value; OnPropertyChanged(nameof(WCA_PalletPerLoadMeter)); } } }
    /// <summary>
    /// Gets the maximum allowed length for a pallet, if specified.
    /// </summary>
    public decimal? WCA_PalletMaxLength { get => _model.WCA_PalletMaxLength; private set { if (_model.WCA_PalletMaxLength != value) { _model.WCA_PalletMaxLength = value; OnPropertyChanged(nameof(WCA_PalletMaxLength)); } } }
    /// <summary>
    /// Gets the maximum allowed width for a pallet, if specified.
    /// </summary>
    public decimal? WCA_PalletMaxWidth { get => _model.WCA_PalletMaxWidth; private set { if (_model.WCA_PalletMaxWidth != value) { _model.WCA_PalletMaxWidth = value; OnPropertyChanged(nameof(WCA_PalletMaxWidth)); } } }
    /// <summary>
    /// Gets the maximum allowed height for a pallet, if specified.
    /// </summary>
    public decimal? WCA_PalletMaxHeight { get => _model.WCA_PalletMaxHeight; private set { if (_model.WCA_PalletMaxHeight != value) { _model.WCA_PalletMaxHeight = value; OnPropertyChanged(nameof(WCA_PalletMaxHeight)); } } }
    /// <summary>
    /// Gets or sets a value indicating whether weights should be calculated for each package individually.
    /// </summary>
    /// <remarks>This property is typically set to true when individual package weights are required for
    /// pricing calculations, and false when aggregate calculation is acceptable.</remarks>
    public bool WCA_PricingWeightPerPackage { get => _model.WCA_PricingWeightPerPackage; private set { if (_model.WCA_PricingWeightPerPackage != value) { _model.WCA_PricingWeightPerPackage = value; OnPropertyChanged(nameof(WCA_PricingWeightPerPackage)); } } }
    /// <summary>
    /// Gets or sets a value indicating whether the quantity should be ignored when calculating packages.
    /// </summary>
    /// <remarks>This property can be used to control package calculation logic by excluding quantity values
    /// from package size or count determinations. Set to true to ignore quantity; otherwise, set to false to include it
    /// in calculations.</remarks>
    public bool WCA_IgnoreQuantityCalculatingPackages { get => _model.WCA_IgnoreQuantityCalculatingPackages; private set { if (_model.WCA_IgnoreQuantityCalculatingPackages != value) { _model.WCA_IgnoreQuantityCalculatingPackages = value; OnPropertyChanged(nameof(WCA_IgnoreQuantityCalculatingPackages)); } } }

    /// <summary>
    /// The parent ids are not used; the server query is filtered by office and the requested ids
    /// only.
    /// </summary>
    public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
    {
        // Fetch all info from server.
        return cacheDataSource.GetWeightCalculations(OFF_Id, ids);
    }
    /// <summary>
    /// Loads the specified WeightCalculation model and initializes all relevant WCA_ prefixed properties to match the provided values.
    /// This includes calculation methods, maximum value limits based on volume, length, and pallet,  pricing rules, and calculation properties.
    /// </summary>
    /// <param name="model">The weightCalculation model to load.</param>
    public override void Load(Model.Cache.WeightCalculation model)
    {
        // OFF_Id is set before the WCA_ values so that anything reacting to the later change
        // notifications already sees the right office.
        OFF_Id = model.OFF_Id;
        // WCA_Id and WCA_Name write through to the base Id and Name. WCA_Active does the same with
        // Active.
        WCA_Id = model.Id;
        WCA_RRS_Id = model.WCA_RRS_Id;
        WCA_RRS_Id_VolumeWeight = model.WCA_RRS_Id_VolumeWeight;
        WCA_RRS_Id_PalletWeight = model.WCA_RRS_Id_PalletWeight;
        WCA_RRS_Id_LoadMeterWeight = model.WCA_RRS_Id_LoadMeterWeight;
        WCA_RRS_Id_ExtraDimension1Weight = model.WCA_RRS_Id_ExtraDimension1Weight;
        WCA_RRS_Id_ExtraDimension2Weight = model.WCA_RRS_Id_ExtraDimension2Weight;
        WCA_RRS_Id_ExtraDimension3Weight = model.WCA_RRS_Id_ExtraDimension3Weight;
        WCA_RRS_Id_ExtraDimension4Weight = model.WCA_RRS_Id_ExtraDimension4Weight;
        WCA_RRS_Id_ExtraDimension5Weight = model.WCA_RRS_Id_ExtraDimension5Weight;
        WCA_RRS_Id_Volume = model.WCA_RRS_Id_Volume;
        WCA_RRS_Id_LoadMeter = model.WCA_RRS_Id_LoadMeter;
        WCA_RRS_Id_Pallet = model.WCA_RRS_Id_Pallet;
        WCA_LRS_Id = model.WCA_LRS_Id;
        WCA_Name = model.Name;
        WCA_Descr = model.WCA_Descr;
        WCA_VolumeFactor = model.WCA_VolumeFactor;
        WCA_PalletFactor = model.WCA_PalletFactor;
        WCA_LoadMeterFactor = model.WCA_LoadMeterFactor;
        WCA_ExtraDimension1Factor = model.WCA_ExtraDimension1Factor;
        WCA_ExtraDimension2Factor = model.WCA_ExtraDimension2Factor;
        WCA_ExtraDimension3Factor = model.WCA_ExtraDimension3Factor;
        WCA_ExtraDimension4Factor = model.WCA_ExtraDimension4Factor;
        WCA_ExtraDimension5Factor = model.WCA_ExtraDimension5Factor;
        WCA_IndividualCalculationExtra1 = model.WCA_IndividualCalculationExtra1;
        WCA_IndividualCalculationExtra2 = model.WCA_IndividualCalculationExtra2;
        WCA_IndividualCalculationExtra3 = model.WCA_IndividualCalculationExtra3;
        WCA_IndividualCalculationExtra4 = model.WCA_IndividualCalculationExtra4;
        WCA_IndividualCalculationExtra5 = model.WCA_IndividualCalculationExtra5;
        WCA_Active = model.IsActive;
        WCA_CalculateVolume = model.WCA_CalculateVolume;
        WCA_CalculateVolumeOnlyIfStackable = model.WCA_CalculateVolumeOnlyIfStackable;
        WCA_VolumeMaxLength = model.WCA_VolumeMaxLength;
        WCA_VolumeMaxWidth = model.WCA_VolumeMaxWidth;
        WCA_VolumeMaxHeight = model.WCA_VolumeMaxHeight;
        WCA_CalculateLoadMeter = model.WCA_CalculateLoadMeter;
        WCA_CalculateLoadMeterOnlyIfNoVolume = model.WCA_CalculateLoadMeterOnlyIfNoVolume;
        WCA_CalculateLoadMeterOnlyIfNoLengthWeight = model.WCA_CalculateLoadMeterOnlyIfNoLengthWeight;
        WCA_LoadMeterPerSquareMeter = model.WCA_LoadMeterPerSquareMeter;
        WCA_LoadMeterMaxLength = model.WCA_LoadMeterMaxLength;
        WCA_LoadMeterMaxWidth = model.WCA_LoadMeterMaxWidth;
        WCA_LoadMeterMaxHeight = model.WCA_LoadMeterMaxHeight;
        WCA_CalculatePallet = model.WCA_CalculatePallet;
        WCA_CalculatePalletOnlyIfMultipleOfPalletSize = model.WCA_CalculatePalletOnlyIfMultipleOfPalletSize;
        WCA_PalletLength = model.WCA_PalletLength;
        WCA_PalletWidth = model.WCA_PalletWidth;
        WCA_PalletPerLoadMeter = model.WCA_PalletPerLoadMeter;
        WCA_PalletMaxLength = model.WCA_PalletMaxLength;
        WCA_PalletMaxWidth = model.WCA_PalletMaxWidth;
        WCA_PalletMaxHeight = model.WCA_PalletMaxHeight;
        WCA_PricingWeightPerPackage = model.WCA_PricingWeightPerPackage;
        WCA_IgnoreQuantityCalculatingPackages = model.WCA_IgnoreQuantityCalculatingPackages;
    }
    /// <summary>
    /// Builds a merged rule set: the parent (this instance) is loaded into a new instance from the
    /// factory, then the child's values are laid over it. Neither the parent nor the child is
    /// assigned to, so both keep their values. Some fields follow an "override only if set" rule
    /// and the rest are always taken from the child. Because the setters are private, only this
    /// class can do the merge.
    /// </summary>
    public WeightCalculation OverrideSettings(WeightCalculation child)
    {
        // COPY parent

        var copy = _weightCalculationFactory.Create();
        // Load goes through the property setters, so every value that differs from the new
        // instance's defaults raises PropertyChanged on the copy.
        copy.Load(Model.Clone<Model.Cache.WeightCalculation>());

        // Override properties from child if they have value

        // OFF_Id: same for both -> pick from child
        copy.OFF_Id = child.OFF_Id;

        // WCA_Id: same for both -> pick from child
        copy.WCA_Id = child.WCA_Id;

        // WCA_Name: same for both -> pick from child
        copy.WCA_Name = child.WCA_Name;

        // WCA_Descr: same for both -> pick from child
        copy.WCA_Descr = child.WCA_Descr;

        // WCA_RRS_Id: check if not null, if not null pick from child
        if (child.WCA_RRS_Id != 0)
            copy.WCA_RRS_Id = child.WCA_RRS_Id;

        // WCA_RRS_Id_VolumeWeight: check if exists in any category, take care! cannot be null, also 0 is meant as invalid or not used
        if (child.WCA_VolumeFactor.HasValue || child.WCA_RRS_Id_VolumeWeight != 0)
            copy.WCA_RRS_Id_VolumeWeight = child.WCA_RRS_Id_VolumeWeight;

        // WCA_RRS_Id_PalletWeight: check if exists in any category, take care! cannot be null, also 0 is meant as invalid or not used
        if (child.WCA_PalletFactor.HasValue || child.WCA_RRS_Id_PalletWeight != 0)
            copy.WCA_RRS_Id_PalletWeight = child.WCA_RRS_Id_PalletWeight;

        // WCA_RRS_Id_LoadMeterWeight: check if exists in any category, take care! cannot be null, also 0 is meant as invalid or not used
        if (child.WCA_LoadMeterFactor.HasValue || child.WCA_RRS_Id_LoadMeterWeight != 0)
            copy.WCA_RRS_Id_LoadMeterWeight = child.WCA_RRS_Id_LoadMeterWeight;

        // WCA_RRS_Id_ExtraDimension1Weight: check if exists in any category, take care! cannot be null, also 0 is meant as invalid or not used
        if (child.WCA_ExtraDimension1Factor.HasValue || child.WCA_RRS_Id_ExtraDimension1Weight != 0)
            copy.WCA_RRS_Id_ExtraDimension1Weight = child.WCA_RRS_Id_ExtraDimension1Weight;

        // WCA_RRS_Id_ExtraDimension2Weight: check if exists in any category, take care! cannot be null, also 0 is meant as invalid or not used
        if (child.WCA_ExtraDimension2Factor.HasValue || child.WCA_RRS_Id_ExtraDimension2Weight != 0)
            copy.WCA_RRS_Id_ExtraDimension2Weight = child.WCA_RRS_Id_ExtraDimension2Weight;

        // WCA_RRS_Id_ExtraDimension3Weight: check if exists in any category, take care! cannot be null, also 0 is meant as invalid or not used
        if (child.WCA_ExtraDimension3Factor.HasValue || child.WCA_RRS_Id_ExtraDimension3Weight != 0)
            copy.WCA_RRS_Id_ExtraDimension3Weight = child.WCA_RRS_Id_ExtraDimension3Weight;

        // WCA_RRS_Id_ExtraDimension4Weight: check if exists in any category, take care! cannot be null, also 0 is meant as invalid or not used
        if (child.WCA_ExtraDimension4Factor.HasValue || child.WCA_RRS_Id_ExtraDimension4Weight != 0)
            copy.WCA_RRS_Id_ExtraDimension4Weight = child.WCA_RRS_Id_ExtraDimension4Weight;

        // WCA_RRS_Id_ExtraDimension5Weight: check if exists in any category, take care! cannot be null, also 0 is meant as invalid or not used
        if (child.WCA_ExtraDimension5Factor.HasValue || child.WCA_RRS_Id_ExtraDimension5Weight != 0)
            copy.WCA_RRS_Id_ExtraDimension5Weight = child.WCA_RRS_Id_ExtraDimension5Weight;

        // WCA_LRS_Id: check if not null, if not null pick from child
        if (child.WCA_LRS_Id != 0)
            copy.WCA_LRS_Id = child.WCA_LRS_Id;

        // WCA_VolumeFactor: Check if exists in any category, take care! Can be null so override if child is nullable
        if (child.WCA_VolumeFactor.HasValue)
            copy.WCA_VolumeFactor = child.WCA_VolumeFactor;

        // WCA_PalletFactor: Check if exists in any category, take care! Can be null so override if child is nullable
        if (child.WCA_PalletFactor.HasValue)
            copy.WCA_PalletFactor = child.WCA_PalletFactor;

        // WCA_LoadMeterFactor: Check if exists in any category, take care! Can be null so override if child is nullable
        if (child.WCA_LoadMeterFactor.HasValue)
            copy.WCA_LoadMeterFactor = child.WCA_LoadMeterFactor;

        // WCA_ExtraDimension1Factor: Check if exists in any category, take care! Can be null so override if child is nullable
        if (child.WCA_ExtraDimension1Factor.HasValue)
            copy.WCA_ExtraDimension1Factor = child.WCA_ExtraDimension1Factor;

        // WCA_ExtraDimension2Factor: Check if exists in any category, take care! Can be null so override if child is nullable
        if (child.WCA_ExtraDimension2Factor.HasValue)
            copy.WCA_ExtraDimension2Factor = child.WCA_ExtraDimension2Factor;

        // WCA_ExtraDimension3Factor: Check if exists in any category, take care! Can be null so override if child is nullable
        if (child.WCA_ExtraDimension3Factor.HasValue)
            copy.WCA_ExtraDimension3Factor = child.WCA_ExtraDimension3Factor;

        // WCA_ExtraDimension4Factor: Check if exists in any category, take care! Can be null so override if child is nullable
        if (child.WCA_ExtraDimension4Factor.HasValue)
            copy.WCA_ExtraDimension4Factor = child.WCA_ExtraDimension4Factor;

        // WCA_ExtraDimension5Factor: Check if exists in any category, take care! Can be null so override if child is nullable
        if (child.WCA_ExtraDimension5Factor.HasValue)
            copy.WCA_ExtraDimension5Factor = child.WCA_ExtraDimension5Factor;

        // WCA_IndividualCalculationExtra1: Check if not empty in any category, take care! Can be null so override if child is nullable
        if (child.WCA_IndividualCalculationExtra1.HasValue)
            copy.WCA_IndividualCalculationExtra1 = child.WCA_IndividualCalculationExtra1;

        // WCA_IndividualCalculationExtra2: Check if not empty in any category, take care! Can be null so override if child is nullable
        if (child.WCA_IndividualCalculationExtra2.HasValue)
            copy.WCA_IndividualCalculationExtra2 = child.WCA_IndividualCalculationExtra2;

        // WCA_IndividualCalculationExtra3: Check if not empty in any category, take care! Can be null so override if child is nullable
        if (child.WCA_IndividualCalculationExtra3.HasValue)
            copy.WCA_IndividualCalculationExtra3 = child.WCA_IndividualCalculationExtra3;

        // WCA_IndividualCalculationExtra4: Check if not empty in any category, take care! Can be null so override if child is nullable
        if (child.WCA_IndividualCalculationExtra4.HasValue)
            copy.WCA_IndividualCalculationExtra4 = child.WCA_IndividualCalculationExtra4;

        // WCA_IndividualCalculationExtra5: Check if not empty in any category, take care! Can be null so override if child is nullable
        if (child.WCA_IndividualCalculationExtra5.HasValue)
            copy.WCA_IndividualCalculationExtra5 = child.WCA_IndividualCalculationExtra5;


        // pick the rest from child
        copy.WCA_RRS_Id_Volume = child.WCA_RRS_Id_Volume;
        // From here on the child always wins, even when its value is false, zero or null. A child
        // with no volume, load-metre or pallet maximums therefore clears the parent's maximums
        // instead of inheriting them.
        copy.WCA_CalculateVolume = child.WCA_CalculateVolume;
        copy.WCA_CalculateVolumeOnlyIfStackable = child.WCA_CalculateVolumeOnlyIfStackable;
        copy.WCA_VolumeMaxLength = child.WCA_VolumeMaxLength;
        copy.WCA_VolumeMaxWidth = child.WCA_VolumeMaxWidth;
        copy.WCA_VolumeMaxHeight = child.WCA_VolumeMaxHeight;
        copy.WCA_RRS_Id_LoadMeter = child.WCA_RRS_Id_LoadMeter;
        copy.WCA_CalculateLoadMeter = child.WCA_CalculateLoadMeter;
        copy.WCA_CalculateLoadMeterOnlyIfNoVolume = child.WCA_CalculateLoadMeterOnlyIfNoVolume;
        copy.WCA_CalculateLoadMeterOnlyIfNoLengthWeight = child.WCA_CalculateLoadMeterOnlyIfNoLengthWeight;
        copy.WCA_LoadMeterMaxLength = child.WCA_LoadMeterMaxLength;
        copy.WCA_LoadMeterMaxWidth = child.WCA_LoadMeterMaxWidth;
        copy.WCA_LoadMeterMaxHeight = child.WCA_LoadMeterMaxHeight;
        copy.WCA_LoadMeterPerSquareMeter = child.WCA_LoadMeterPerSquareMeter;
        // Pallet per load metre and load metre per square metre are plain decimals, so a child
        // value of 0 replaces the parent's value too.
        copy.WCA_RRS_Id_Pallet = child.WCA_RRS_Id_Pallet;
        copy.WCA_CalculatePallet = child.WCA_CalculatePallet;
        copy.WCA_CalculatePalletOnlyIfMultipleOfPalletSize = child.WCA_CalculatePalletOnlyIfMultipleOfPalletSize;
        copy.WCA_PalletLength = child.WCA_PalletLength;
        copy.WCA_PalletWidth = child.WCA_PalletWidth;
        copy.WCA_PalletPerLoadMeter = child.WCA_PalletPerLoadMeter;
        copy.WCA_PalletMaxLength = child.WCA_PalletMaxLength;
        copy.WCA_PalletMaxWidth = child.WCA_PalletMaxWidth;
        copy.WCA_PalletMaxHeight = child.WCA_PalletMaxHeight;
        copy.WCA_PricingWeightPerPackage = child.WCA_PricingWeightPerPackage;
        copy.WCA_IgnoreQuantityCalculatingPackages = child.WCA_IgnoreQuantityCalculatingPackages;

        // The caller gets a separate instance. Changes to it do not flow back to the parent or the
        // child.
        return copy;
    }

    /// <summary>
    /// Gets the length ruleset associated with the current weight calculation action.
    /// </summary>
    /// <remarks>This property performs a cache lookup each time it is accessed to retrieve the latest length
    /// ruleset. If the ruleset is not found, the result may be null.</remarks>
    public LengthRuleSet? LengthRuleSet
    {
        // There is no cached field. Each read resolves the rule set again from the current OFF_Id
        // and WCA_LRS_Id, so a merged copy from OverrideSettings can point to a different rule set
        // than its parent.
        get
        {
            return _cache.LengthRuleSets.GetSingle(OFF_Id, WCA_LRS_Id, true);
        }
    }

    /// <summary>
    /// Determines whether the specified depth, width, and height are less than or equal to the maximum allowed dimensions for the given measurement type.
    /// </summary>
    /// <remarks>The method considers both orientations of the provided depth and width when checking against
    /// the maximum dimensions. This allows for flexibility in how package dimensions are measured and compared.</remarks>
    /// <param name="depth">The depth dimension to check. Can be null if the depth is unspecified.</param>
    /// <param name="width">The width dimension to check. Can be null if the width is unspecified.</param>
    /// <param name="height">The height dimension to check. Can be null if the height is unspecified.</param>
    /// <param name="dimension">The measurement type to evaluate, such as volume, loadmeter, palletplace.</param>
    /// <returns>A tuple containing a boolean indicating whether the dimensions are within the maximum allowed values, and an associated message explaining the result.</returns>
    public Tuple<bool, string> IsLowerThanMaxDimensions(Dimension dimension, decimal? depth, decimal? width, decimal? height)
    {
        // Retrieve the maximum values for each dimension based on the type of package.
        var maxDimensions = GetMaxDimensions(dimension);
        // GetMaxDimensions returns its values as (width, length, height), so Item2 is the length
        // and Item1 is the width. Reordering that tuple would silently swap the limits used here.
        decimal? calculateMaxLength = maxDimensions.Item2;
        decimal? calculateMaxWidth = maxDimensions.Item1;
        decimal? calculateMaxHeight = maxDimensions.Item3;

        // Compare if the dimensions are lower than the maximum, taking into accoint that the length and width can be switched but the height cannot
        if (((!calculateMaxWidth.HasValue) || depth <= calculateMaxWidth)
            && ((!calculateMaxLength.HasValue) || width <= calculateMaxLength)
            && ((!calculateMaxHeight.HasValue) || height <= calculateMaxHeight))
            return new(true, "");

        // Second pass with length and width swapped. Example: the maximums are 1.20 long and 0.80
        // wide, and the package is 1.10 deep and 0.70 wide. The first pass fails because 1.10 is
        // more than 0.80. This pass succeeds because 1.10 is at most 1.20 and 0.70 is at most
        // 0.80. Height is never swapped.
        if (((!calculateMaxLength.HasValue) || depth <= calculateMaxLength)
            && ((!calculateMaxWidth.HasValue) || width <= calculateMaxWidth)
            && ((!calculateMaxHeight.HasValue) || height <= calculateMaxHeight))
            return new(true, "");

        // Since dimension is not valid, prepare message
        string checkMaxDimensions = $"({calculateMaxLength ?? 0:N2} x {calculateMaxWidth ?? 0:N2} x {calculateMaxHeight ?? 0:N2} m3)";
        // Stays empty unless a known method matches below.
        string message = "";

        // Only the three single-method values get a translated text. For None, Depth, Width,
        // Height or any combined flag value, the message stays empty while the result is still
        // false.
        if (dimension == Dimension.Volume)
            message = TerminologyProvider.GetTerminology("WCA_TTT_VolumeDimensionsExceedMax") + checkMaxDimensions;
        else if (dimension == Dimension.Loadmeter)
            message = TerminologyProvider.GetTerminology("WCA_TTT_LoadMeterDimensionsExceedMax") + checkMaxDimensions;
        else if (dimension == Dimension.Palletplace)
            message = TerminologyProvider.GetTerminology("WCA_TTT_PalletplaceDimensionsExceedMax") + checkMaxDimensions;

        return new(false, message);
    }

    /// <summary>
    /// Retrieves the maximum dimensions (height, width, length) for a package based on the specified type.
    /// </summary>
    /// <param name="dimension">The type of package, which can be Pallet, LoadMeter, or Volume.</param>
    /// <returns>A tuple containing the maximum width, maximum length, and maximum height for the specified package type.</returns>
    public Tuple<decimal?, decimal?, decimal?> GetMaxDimensions(Dimension dimension)
    {
        // Null means "no limit" to IsLowerThanMaxDimensions. A missing maximum on one axis
        // therefore never rejects a package.
        decimal? calculateMaxHeight = null;
        decimal? calculateMaxWidth = null;
        decimal? calculateMaxLength = null;

        // Assign the max dimensions based on the type of package
        switch (dimension)
        {
            // The switch matches exact enum values only. A combined flag such as Volume |
            // Loadmeter hits no case, so all three maximums stay null and IsLowerThanMaxDimensions
            // accepts every size.
            case Dimension.Volume:
                calculateMaxHeight = WCA_VolumeMaxHeight;
                calculateMaxWidth = WCA_VolumeMaxWidth;
                calculateMaxLength = WCA_VolumeMaxLength;
                break;
            case Dimension.Loadmeter:
                calculateMaxHeight = WCA_LoadMeterMaxHeight;
                calculateMaxWidth = WCA_LoadMeterMaxWidth;
                calculateMaxLength = WCA_LoadMeterMaxLength;
                break;
            case Dimension.Palletplace:
                calculateMaxHeight = WCA_PalletMaxHeight;
                calculateMaxWidth = WCA_PalletMaxWidth;
                calculateMaxLength = WCA_PalletMaxLength;
                break;
        }

        // The order is width, length, height, which is not the order of the locals above. Callers
        // index the tuple by position.
        return new(calculateMaxWidth, calculateMaxLength, calculateMaxHeight);
    }

    /// <summary>
    /// Represents the type of data being processed in the weight calculation
    /// </summary>
    [Flags]
    public enum Dimension
    {
        /// <summary>
        /// These are power-of-two values so they can be combined as flags. GetMaxDimensions and
        /// IsLowerThanMaxDimensions only act on Volume, Loadmeter and Palletplace used on their
        /// own.
        /// </summary>
        None = 0,
        Volume = 1,
        Loadmeter = 2,
        Palletplace = 4,
        /// <summary>
        /// Depth, Width and Height share the enum, but GetMaxDimensions gives them no maximums.
        /// </summary>
        Depth = 8,
        Width = 16,
        Height = 32
    }
}
