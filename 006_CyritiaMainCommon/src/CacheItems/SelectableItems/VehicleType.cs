/*
 * Wraps one cached vehicle-type record as a bindable item. GetData asks the cache data source for
 * the records of an OFF_Id, filtered by ids, and Load copies one such record into the properties.
 * Every property setter is private and raises a change notification only when the value really
 * differs. The colour properties and the related-record properties are computed on each read: the
 * colours from the stored integers, the related records through the ICache given to the
 * constructor. That cache has to be non-null before any related-record property is read.
 */
using System.Collections.Generic;
using System.Drawing;
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

/// <summary>
/// Instances are filled only through Load, since every setter is private. Before Load runs, the
/// properties return whatever defaults the inherited members and _model hold.
/// </summary>
public class VehicleType : CacheItem<Model.Cache.VehicleType>
{
    /// <summary>
    /// Source for VehicleTypeDeliveryOptions, VehicleTypeCapacities and Fuel. It is readonly and
    /// assigned only in the constructor, so a null passed there makes each of those properties
    /// throw a NullReferenceException on every read.
    /// </summary>
    protected readonly ICache _cache;
    
    /// <summary>
    /// Pattern shared by every property below: compare the current value with the incoming one, and
    /// only when they differ store it and raise OnPropertyChanged under this property's own name.
    /// VHT_Id, VHT_Order, VHT_Code, VHT_Name, VHT_Default and VHT_Active store into inherited
    /// members (Id, Order, Code, Name, Default, Active). All the others store into fields of
    /// _model.
    /// </summary>
    public int VHT_Id { get => Id; private set { if (Id != value) { Id = value; OnPropertyChanged(nameof(VHT_Id)); } } }
    public int VHT_VIN_Id { get => _model.VHT_VIN_Id; private set { if (_model.VHT_VIN_Id != value) { _model.VHT_VIN_Id = value; OnPropertyChanged(nameof(VHT_VIN_Id)); } } }
    public int VHT_VTM_Id { get => _model.VHT_VTM_Id; private set { if (_model.VHT_VTM_Id != value) { _model.VHT_VTM_Id = value; OnPropertyChanged(nameof(VHT_VTM_Id)); } } }
    public int VHT_FUE_Id { get => _model.VHT_FUE_Id; private set { if (_model.VHT_FUE_Id != value) { _model.VHT_FUE_Id = value; OnPropertyChanged(nameof(VHT_FUE_Id)); } } }
    public int VHT_Order { get => Order; private set { if (Order != value) { Order = value; OnPropertyChanged(nameof(VHT_Order)); } } }
    /// <summary>
    /// String != compares text, not references. Reloading identical text raises no event, while
    /// null versus an empty string counts as a change and does notify.
    /// </summary>
    public string VHT_Code { get => Code; private set { if (Code != value) { Code = value; OnPropertyChanged(nameof(VHT_Code)); } } }
    public string VHT_Name { get => Name; private set { if (Name != value) { Name = value; OnPropertyChanged(nameof(VHT_Name)); } } }
    public string VHT_PreferredRoutes { get => _model.VHT_PreferredRoutes; private set { if (_model.VHT_PreferredRoutes != value) { _model.VHT_PreferredRoutes = value; OnPropertyChanged(nameof(VHT_PreferredRoutes)); } } }
    /// <summary>
    /// Nullable != is lifted: null to null raises nothing, but null to 0 or 0 to null is a change
    /// and notifies.
    /// </summary>
    public int? VHT_IconIndex { get => _model.VHT_IconIndex; private set { if (_model.VHT_IconIndex != value) { _model.VHT_IconIndex = value; OnPropertyChanged(nameof(VHT_IconIndex)); } } }
    public bool VHT_Default { get => Default; private set { if (Default != value) { Default = value; OnPropertyChanged(nameof(VHT_Default)); } } }
    /// <summary>
    /// Decimal equality ignores scale. If the stored value is 1.0 and Load passes 1.00, the values
    /// compare equal, so nothing is stored or raised and the stored value keeps scale 1.0. The same
    /// holds for every decimal? property here.
    /// </summary>
    public decimal? VHT_Area { get => _model.VHT_Area; private set { if (_model.VHT_Area != value) { _model.VHT_Area = value; OnPropertyChanged(nameof(VHT_Area)); } } }
    public decimal? VHT_Weight { get => _model.VHT_Weight; private set { if (_model.VHT_Weight != value) { _model.VHT_Weight = value; OnPropertyChanged(nameof(VHT_Weight)); } } }
    public decimal? VHT_Volume { get => _model.VHT_Volume; private set { if (_model.VHT_Volume != value) { _model.VHT_Volume = value; OnPropertyChanged(nameof(VHT_Volume)); } } }
    public decimal? VHT_LoadMeter { get => _model.VHT_LoadMeter; private set { if (_model.VHT_LoadMeter != value) { _model.VHT_LoadMeter = value; OnPropertyChanged(nameof(VHT_LoadMeter)); } } }
    public decimal? VHT_ExtraDimension1 { get => _model.VHT_ExtraDimension1; private set { if (_model.VHT_ExtraDimension1 != value) { _model.VHT_ExtraDimension1 = value; OnPropertyChanged(nameof(VHT_ExtraDimension1)); } } }
    public decimal? VHT_ExtraDimension2 { get => _model.VHT_ExtraDimension2; private set { if (_model.VHT_ExtraDimension2 != value) { _model.VHT_ExtraDimension2 = value; OnPropertyChanged(nameof(VHT_ExtraDimension2)); } } }
    public decimal? VHT_ExtraDimension3 { get => _model.VHT_ExtraDimension3; private set { if (_model.VHT_ExtraDimension3 != value) { _model.VHT_ExtraDimension3 = value; OnPropertyChanged(nameof(VHT_ExtraDimension3)); } } }
    public decimal? VHT_ExtraDimension4 { get => _model.VHT_ExtraDimension4; private set { if (_model.VHT_ExtraDimension4 != value) { _model.VHT_ExtraDimension4 = value; OnPropertyChanged(nameof(VHT_ExtraDimension4)); } } }
    public decimal? VHT_ExtraDimension5 { get => _model.VHT_ExtraDimension5; private set { if (_model.VHT_ExtraDimension5 != value) { _model.VHT_ExtraDimension5 = value; OnPropertyChanged(nameof(VHT_ExtraDimension5)); } } }
    public decimal? VHT_EmissionGramPerKM { get => _model.VHT_EmissionGramPerKM; private set { if (_model.VHT_EmissionGramPerKM != value) { _model.VHT_EmissionGramPerKM = value; OnPropertyChanged(nameof(VHT_EmissionGramPerKM)); } } }
    public decimal? VHT_FuelConsumption { get => _model.VHT_FuelConsumption; private set { if (_model.VHT_FuelConsumption != value) { _model.VHT_FuelConsumption = value; OnPropertyChanged(nameof(VHT_FuelConsumption)); } } }
    public decimal? VHT_EmissionPricingWeightCapacity { get => _model.VHT_EmissionPricingWeightCapacity; private set { if (_model.VHT_EmissionPricingWeightCapacity != value) { _model.VHT_EmissionPricingWeightCapacity = value; OnPropertyChanged(nameof(VHT_EmissionPricingWeightCapacity)); } } }
    public string VHT_CargoHold { get => _model.VHT_CargoHold; private set { if (_model.VHT_CargoHold != value) { _model.VHT_CargoHold = value; OnPropertyChanged(nameof(VHT_CargoHold)); } } }
    /// <summary>
    /// Packed 32-bit ARGB value, turned into a Color by Background. VHT_ForegroundColor is handled
    /// the same way by Foreground.
    /// </summary>
    public int VHT_BackgroundColor { get => _model.VHT_BackgroundColor; private set { if (_model.VHT_BackgroundColor != value) { _model.VHT_BackgroundColor = value; OnPropertyChanged(nameof(VHT_BackgroundColor)); } } }
    public int VHT_ForegroundColor { get => _model.VHT_ForegroundColor; private set { if (_model.VHT_ForegroundColor != value) { _model.VHT_ForegroundColor = value; OnPropertyChanged(nameof(VHT_ForegroundColor)); } } }
    public bool VHT_IsTrailer { get => _model.VHT_IsTrailer; private set { if (_model.VHT_IsTrailer != value) { _model.VHT_IsTrailer = value; OnPropertyChanged(nameof(VHT_IsTrailer)); } } }
    public bool VHT_UseTruckAttributesMapLayer { get => _model.VHT_UseTruckAttributesMapLayer; private set { if (_model.VHT_UseTruckAttributesMapLayer != value) { _model.VHT_UseTruckAttributesMapLayer = value; OnPropertyChanged(nameof(VHT_UseTruckAttributesMapLayer)); } } }
    public int VHT_EMC_Id_Routing { get => _model.VHT_EMC_Id_Routing; private set { if (_model.VHT_EMC_Id_Routing != value) { _model.VHT_EMC_Id_Routing = value; OnPropertyChanged(nameof(VHT_EMC_Id_Routing)); } } }
    public int VHT_RoutingCo2EmissionClassEU { get => _model.VHT_RoutingCo2EmissionClassEU; private set { if (_model.VHT_RoutingCo2EmissionClassEU != value) { _model.VHT_RoutingCo2EmissionClassEU = value; OnPropertyChanged(nameof(VHT_RoutingCo2EmissionClassEU)); } } }
    public int? VHT_RoutingTotalWeight { get => _model.VHT_RoutingTotalWeight; private set { if (_model.VHT_RoutingTotalWeight != value) { _model.VHT_RoutingTotalWeight = value; OnPropertyChanged(nameof(VHT_RoutingTotalWeight)); } } }
    public int? VHT_RoutingAxleWeight { get => _model.VHT_RoutingAxleWeight; private set { if (_model.VHT_RoutingAxleWeight != value) { _model.VHT_RoutingAxleWeight = value; OnPropertyChanged(nameof(VHT_RoutingAxleWeight)); } } }
    public int? VHT_RoutingNumberOfAxles { get => _model.VHT_RoutingNumberOfAxles; private set { if (_model.VHT_RoutingNumberOfAxles != value) { _model.VHT_RoutingNumberOfAxles = value; OnPropertyChanged(nameof(VHT_RoutingNumberOfAxles)); } } }
    public int? VHT_RoutingHeight { get => _model.VHT_RoutingHeight; private set { if (_model.VHT_RoutingHeight != value) { _model.VHT_RoutingHeight = value; OnPropertyChanged(nameof(VHT_RoutingHeight)); } } }
    public int? VHT_RoutingLength { get => _model.VHT_RoutingLength; private set { if (_model.VHT_RoutingLength != value) { _model.VHT_RoutingLength = value; OnPropertyChanged(nameof(VHT_RoutingLength)); } } }
    public int? VHT_RoutingWidth { get => _model.VHT_RoutingWidth; private set { if (_model.VHT_RoutingWidth != value) { _model.VHT_RoutingWidth = value; OnPropertyChanged(nameof(VHT_RoutingWidth)); } } }
    public int? VHT_RoutingCylinderCapacity { get => _model.VHT_RoutingCylinderCapacity; private set { if (_model.VHT_RoutingCylinderCapacity != value) { _model.VHT_RoutingCylinderCapacity = value; OnPropertyChanged(nameof(VHT_RoutingCylinderCapacity)); } } }
    public int? VHT_RoutingHeightAboveFrontAxle { get => _model.VHT_RoutingHeightAboveFrontAxle; private set { if (_model.VHT_RoutingHeightAboveFrontAxle != value) { _model.VHT_RoutingHeightAboveFrontAxle = value; OnPropertyChanged(nameof(VHT_RoutingHeightAboveFrontAxle)); } } }
    public int VHT_PreferredRoutesPenalty { get => _model.VHT_PreferredRoutesPenalty; private set { if (_model.VHT_PreferredRoutesPenalty != value) { _model.VHT_PreferredRoutesPenalty = value; OnPropertyChanged(nameof(VHT_PreferredRoutesPenalty)); } } }
    public bool VHT_RoutingParticleFilterInstalled { get => _model.VHT_RoutingParticleFilterInstalled; private set { if (_model.VHT_RoutingParticleFilterInstalled != value) { _model.VHT_RoutingParticleFilterInstalled = value; OnPropertyChanged(nameof(VHT_RoutingParticleFilterInstalled)); } } }
    public string VHT_RoutingVehicleProfile { get => _model.VHT_RoutingVehicleProfile; private set { if (_model.VHT_RoutingVehicleProfile != value) { _model.VHT_RoutingVehicleProfile = value; OnPropertyChanged(nameof(VHT_RoutingVehicleProfile)); } } }
    public bool VHT_Active { get => Active; private set { if (Active != value) { Active = value; OnPropertyChanged(nameof(VHT_Active)); } } }

    /// <summary>
    /// Ignores parentIds and hands OFF_Id and ids straight to GetVehicleTypes, returning that list
    /// unchanged.
    /// </summary>
    public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
    {
        return cacheDataSource.GetVehicleTypes(OFF_Id, ids);
    }

    /// <summary>
    /// Copies one record field by field. Because each setter compares first, reloading an unchanged
    /// record raises no notifications, and reloading a changed one raises one event per changed
    /// property only.
    /// </summary>
    public override void Load(Model.Cache.VehicleType model)
    {
        // OFF_Id is assigned directly, with no notification of its own, and before everything
        // else. As a result, handlers triggered by the property changes below already see the new
        // OFF_Id when they read VehicleTypeDeliveryOptions, VehicleTypeCapacities or Fuel.
        OFF_Id = model.OFF_Id;
        VHT_Id = model.Id;
        VHT_VIN_Id = model.VHT_VIN_Id;
        VHT_VTM_Id = model.VHT_VTM_Id;
        VHT_FUE_Id = model.VHT_FUE_Id;
        // Order, Code and Name come from the record's unprefixed members and land in the inherited
        // members through the VHT_ setters.
        VHT_Order = model.Order;
        VHT_Code = model.Code;
        VHT_Name = model.Name;
        VHT_PreferredRoutes = model.VHT_PreferredRoutes;
        VHT_IconIndex = model.VHT_IconIndex;
        // The record's IsDefault feeds VHT_Default. Likewise, IsActive feeds VHT_Active at the end
        // of this method.
        VHT_Default = model.IsDefault;
        VHT_Area = model.VHT_Area;
        VHT_Weight = model.VHT_Weight;
        VHT_Volume = model.VHT_Volume;
        VHT_LoadMeter = model.VHT_LoadMeter;
        VHT_ExtraDimension1 = model.VHT_ExtraDimension1;
        VHT_ExtraDimension2 = model.VHT_ExtraDimension2;
        VHT_ExtraDimension3 = model.VHT_ExtraDimension3;
        VHT_ExtraDimension4 = model.VHT_ExtraDimension4;
        VHT_ExtraDimension5 = model.VHT_ExtraDimension5;
        VHT_EmissionGramPerKM = model.VHT_EmissionGramPerKM;
        VHT_FuelConsumption = model.VHT_FuelConsumption;
        VHT_EmissionPricingWeightCapacity = model.VHT_EmissionPricingWeightCapacity;
        VHT_CargoHold = model.VHT_CargoHold;
        VHT_BackgroundColor = model.VHT_BackgroundColor;
        VHT_ForegroundColor = model.VHT_ForegroundColor;
        VHT_IsTrailer = model.VHT_IsTrailer;
        VHT_UseTruckAttributesMapLayer = model.VHT_UseTruckAttributesMapLayer;
        VHT_EMC_Id_Routing = model.VHT_EMC_Id_Routing;
        VHT_RoutingCo2EmissionClassEU = model.VHT_RoutingCo2EmissionClassEU;
        VHT_RoutingTotalWeight = model.VHT_RoutingTotalWeight;
        VHT_RoutingAxleWeight = model.VHT_RoutingAxleWeight;
        VHT_RoutingNumberOfAxles = model.VHT_RoutingNumberOfAxles;
        VHT_RoutingHeight = model.VHT_RoutingHeight;
        VHT_RoutingLength = model.VHT_RoutingLength;
        VHT_RoutingWidth = model.VHT_RoutingWidth;
        VHT_RoutingCylinderCapacity = model.VHT_RoutingCylinderCapacity;
        VHT_RoutingHeightAboveFrontAxle = model.VHT_RoutingHeightAboveFrontAxle;
        VHT_PreferredRoutesPenalty = model.VHT_PreferredRoutesPenalty;
        VHT_RoutingParticleFilterInstalled = model.VHT_RoutingParticleFilterInstalled;
        VHT_RoutingVehicleProfile = model.VHT_RoutingVehicleProfile;
        VHT_Active = model.IsActive;
    }
    
    /// <summary>
    /// Color.FromArgb reads the top byte as alpha. For example, -16777216 (0xFF000000) gives opaque
    /// black, while 0x00FF0000 gives red with alpha 0, which is fully transparent.
    /// </summary>
    public Color Background => Color.FromArgb(VHT_BackgroundColor);

    public Color Foreground => Color.FromArgb(VHT_ForegroundColor);

    /// <summary>
    /// Every read calls GetAll again with the current OFF_Id and VHT_Id, and nothing is kept in
    /// this object. A binding that reads it repeatedly repeats the lookup, and the result follows
    /// any later Load.
    /// </summary>
    public List<VehicleTypeDeliveryOption> VehicleTypeDeliveryOptions => _cache.VehicleTypeDeliveryOptions.GetAll(OFF_Id, VHT_Id);
    public List<VehicleTypeCapacity> VehicleTypeCapacities => _cache.VehicleTypeCapacities.GetAll(OFF_Id, VHT_Id);
    /// <summary>
    /// Looked up by VHT_FUE_Id within OFF_Id on every read, with the third argument fixed at true.
    /// </summary>
    public Fuel Fuel => _cache.Fuels.GetSingle(OFF_Id, VHT_FUE_Id, true);
    
    /// <summary>
    /// Only stores the cache. All record values stay at their defaults until Load is called.
    /// </summary>
    public VehicleType(ICache cache) 
    {
        _cache = cache;
    }
}
