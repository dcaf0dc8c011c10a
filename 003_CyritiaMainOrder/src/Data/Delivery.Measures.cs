/*
 * Exposes a delivery's measurement, weight, time, distance and emission values as properties over
 * the underlying model. Every setter writes only when the new value differs, then marks the item
 * changed and raises property notifications. Values entered on the delivery also raise flags such
 * as WeightDataChanged, PriceDataChanged or DistanceDataChanged, which tell the rest of the class
 * which recalculations are due. Most calculated values only mark DataChanged, and some also push a
 * web notification when WebMode is on. Three summarize methods total dimensions over lists of
 * deliveries, packages or products.
 */
using Cyritia.Main.Common.CacheItems;
using System;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Order;
using System.Collections.Generic;
using NodaTime;
using Cyritia.Main.Order.Lists;
using Cyritia.Main.Model.Tables;
using System.Linq;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Utility;
using Cyritia.Main.Common.CacheItems.DataItems;
using System.Runtime.CompilerServices;
using PriceServiceTime = Cyritia.Main.Common.CacheItems.DataItems.PriceServiceTime;

namespace Cyritia.Main.Order.Data;

public partial class Delivery : OrderDataItem<Model.Order.Delivery>, IDisposable
{
    /// <summary>
    /// Simplified length of delivery from customer
    /// Calculated from dimensions
    /// </summary>
    public decimal? DEL_Length
    {
        get { return _model.DEL_Length; }
        set
        {
            // Nullable comparison: null equals null, so assigning null twice raises nothing, while
            // going from a value to null counts as a change and sets every flag below.
            if (_model.DEL_Length != value)
            {
                _model.DEL_Length = value;
                // A length change flags both the weight and the price recalculation, the same as
                // width and package count.
                DataChanged = true;
                WeightDataChanged = true;
                PriceDataChanged = true; 
                OnPropertyChanged();
            }
        }
    }

    /// <summary>
    /// Simplified width of delivery from customer
    /// Calculated from dimensions
    /// </summary>
    public decimal? DEL_Width
    {
        get { return _model.DEL_Width; }
        set
        {
            if (_model.DEL_Width != value)
            {
                _model.DEL_Width = value;
                DataChanged = true;
                WeightDataChanged = true;
                PriceDataChanged = true; 
                OnPropertyChanged();
            }
        }
    }

    /// <summary>
    /// Simplified weight of delivery from customer
    /// Calculated from dimensions
    /// </summary>
    public decimal? DEL_Weight
    {
        get { return _model.DEL_Weight; }
        set
        {
            if (_model.DEL_Weight != value)
            {
                _model.DEL_Weight = value;
                // Unlike length and width, a weight change flags only the weight recalculation,
                // not the price one.
                DataChanged = true;
                WeightDataChanged = true;
                OnPropertyChanged();
            }
        }
    }

    #region get-set from Model

    /// <summary>
    /// If emission forecasting is used the user could whant to se the components e.g fuel consumption
    /// this flag is used to be able to see this in the webb client
    /// </summary>
    public bool ShowEmissionForeCastComponents { get; set; }
    /// <summary>
    /// Enumerable.Sum over decimal? skips null estimates and returns 0, not null, for no active
    /// shipments or all-null estimates; for estimates 12, null and 3 the result is 15.
    /// </summary>
    public decimal? EmissionEstimate { get { return Shipments.ActiveItems.Sum(shi => shi.SHI_CalculatedEmissionEstimate); } }

    /// <summary>
    /// Estimated CO2 emissions in grams
    /// </summary>
    public decimal? DEL_EmissionForecast
    {
        get { return _model.DEL_EmissionForecast; }

        set
        {
            if (this._model.DEL_EmissionForecast != value)
            {
                // A manual emission forecast flags the weight recalculation and leaves price
                // untouched.
                _model.DEL_EmissionForecast = value;
                DataChanged = true;
                WeightDataChanged = true;
                OnPropertyChanged();
            }
        }
    }

    public int? DEL_Packages
    {
        get { return _model.DEL_Packages; }
        set
        {
            if (_model.DEL_Packages != value)
            {
                // A package count change flags weight and price, like the entered dimensions.
                _model.DEL_Packages = value;
                DataChanged = true;
                WeightDataChanged = true;
                PriceDataChanged = true;
                OnPropertyChanged();
            }
        }
    }

    public decimal? DEL_CalculatedVolume
    {
        get { return _model.DEL_CalculatedVolume; }
        // Calculated values raise no recalculation flag; they only mark the item changed, notify,
        // and in WebMode also push a web notification.
        set { if (_model.DEL_CalculatedVolume != value) { _model.DEL_CalculatedVolume = value; DataChanged = true; OnPropertyChanged(); if (WebMode) OnPropertyChangedWeb(); } }
    }

    public decimal? DEL_CalculatedArea
    {
        get { return _model.DEL_CalculatedArea; }
        set { if (_model.DEL_CalculatedArea != value) { _model.DEL_CalculatedArea = value; DataChanged = true; OnPropertyChanged(); if (WebMode) OnPropertyChangedWeb(); } }
    }

    public decimal? DEL_CalculatedLoadMeter
    {
        get { return _model.DEL_CalculatedLoadMeter; }
        set
        {
            if (_model.DEL_CalculatedLoadMeter != value)
            {
                _model.DEL_CalculatedLoadMeter = value;
                DataChanged = true;
                OnPropertyChanged();
                if (WebMode) OnPropertyChangedWeb();
            }
        }
    }

    /// <summary>
    /// Calculated from products
    /// </summary>
    public decimal? DEL_CalculatedLength
    {
        get { return _model.DEL_CalculatedLength; }
        // Calculated length and width notify only locally; no web notification is sent for them.
        set { if (_model.DEL_CalculatedLength != value) { _model.DEL_CalculatedLength = value; DataChanged = true; OnPropertyChanged(); } }
    }

    /// <summary>
    /// Calculated from products
    /// </summary>
    public decimal? DEL_CalculatedWidth
    {
        get { return _model.DEL_CalculatedWidth; }
        set { if (_model.DEL_CalculatedWidth != value) { _model.DEL_CalculatedWidth = value; DataChanged = true; OnPropertyChanged(); } } 
    }

    public decimal? DEL_CalculatedWeight
    {
        get { return _model.DEL_CalculatedWeight; }
        set { if (_model.DEL_CalculatedWeight != value) { _model.DEL_CalculatedWeight = value; DataChanged = true; OnPropertyChanged(); if (WebMode) OnPropertyChangedWeb(); } } 
    } 

    public decimal? DEL_CalculatedEmissionForecast
    {
        get { return _model.DEL_CalculatedEmissionForecast; }

        set
        {
            if (this._model.DEL_CalculatedEmissionForecast != value)
            {
                _model.DEL_CalculatedEmissionForecast = value;
                DataChanged = true;
                OnPropertyChanged();
                if (WebMode)
                {
                    // The web notification for the calculated forecast is sent only while no
                    // manual forecast overrides it: DEL_EmissionForecast null or 0 pushes it,
                    // while 12.5 suppresses it.
                    if ((this.DEL_EmissionForecast ?? 0) == 0) 
                    {
                        OnPropertyChangedWeb();
                    }
                }
            }
        }
    }
    public int? DEL_CalculatedPackages
    {
        get { return _model.DEL_CalculatedPackages; }
        set { if (_model.DEL_CalculatedPackages != value) { _model.DEL_CalculatedPackages = value; DataChanged = true; OnPropertyChanged(); if (WebMode) OnPropertyChangedWeb(); } }
    }

    public decimal? DEL_VolumeWeight
    {
        get { return _model.DEL_VolumeWeight; }
        set { if (_model.DEL_VolumeWeight != value) { _model.DEL_VolumeWeight = value; DataChanged = true; OnPropertyChanged(); } }
    } 

    public decimal? DEL_AreaWeight
    {
        get { return _model.DEL_AreaWeight; }
        set { if (_model.DEL_AreaWeight != value) { _model.DEL_AreaWeight = value; DataChanged = true; OnPropertyChanged(); } }
    }
    public decimal? DEL_LoadMeterWeight
    {
        get { return _model.DEL_LoadMeterWeight; }
        set { if (_model.DEL_LoadMeterWeight != value) { _model.DEL_LoadMeterWeight = value; DataChanged = true; OnPropertyChanged(); } }
    }
    public decimal? DEL_LengthWeight
    {
        get { return _model.DEL_LengthWeight; }
        set { if (_model.DEL_LengthWeight != value) { _model.DEL_LengthWeight = value; DataChanged = true; OnPropertyChanged(); } }
    }

    public decimal? DEL_PricingWeight
    {
        get { return _model.DEL_PricingWeight; }
        // Pricing weight is the one calculated weight that also flags a price recalculation.
        set { if (_model.DEL_PricingWeight != value) { _model.DEL_PricingWeight = value; DataChanged = true; PriceDataChanged = true; OnPropertyChanged(); if (WebMode) OnPropertyChangedWeb(); } }
    }

    public decimal? DEL_TimeMinutes
    {
        get { return _model.DEL_TimeMinutes; }
        set
        {
            if (_model.DEL_TimeMinutes != value)
            {
                _model.DEL_TimeMinutes = value;
                DataChanged = true;
                // Entered time flags a duration recalculation as well as price.
                DurationTimeDataChanged = true;
                PriceDataChanged = true;
                OnPropertyChanged();
                // The VC-suffixed property is notified too, so bindings to it refresh whenever the
                // minutes change.
                OnPropertyChanged("DEL_TimeMinutesVC");
            }
        }
    }
    public decimal? DEL_CalculatedTimeMinutes
    {
        get { return _model.DEL_CalculatedTimeMinutes; }
        set
        {
            if (_model.DEL_CalculatedTimeMinutes != value)
            {
                _model.DEL_CalculatedTimeMinutes = value;
                DataChanged = true;
                PriceDataChanged = true;
                OnPropertyChanged();
                OnPropertyChanged("DEL_CalculatedTimeMinutesVC");
                if (WebMode) 
                { 
                    // In WebMode only the VC-suffixed name is pushed, not this property's own
                    // name.
                    OnPropertyChangedWeb("DEL_CalculatedTimeMinutesVC");
                }
            }
        }
    }

    public decimal? DEL_DistanceKM
    {
        get { return _model.DEL_DistanceKM; }
        // An entered distance flags distance, emission estimate and emission forecast
        // recalculation, but not price.
        set { if (_model.DEL_DistanceKM != value) { _model.DEL_DistanceKM = value; DataChanged = true; DistanceDataChanged = true; EmissionEstimateDataChanged = true; EmissionForecastDataChanged = true; OnPropertyChanged(); } }
    }
    public decimal? DEL_CalculatedDistanceKM
    {
        get { return _model.DEL_CalculatedDistanceKM; }
        set 
        {
            if (_model.DEL_CalculatedDistanceKM != value)
            { 
                // DataChanged is set only when the values differ after mapping null to 0. Example:
                // null to 0 stores 0, raises PriceDataChanged and notifications, but leaves
                // DataChanged untouched; 0 to 12 sets it.
                if ((_model.DEL_CalculatedDistanceKM ?? 0) != (value ?? 0)) 
                {
                    DataChanged = true;
                }
                
                _model.DEL_CalculatedDistanceKM = value;
                
                // The price flag is raised even for a null/0 swap, because the outer check already
                // found the stored value different.
                PriceDataChanged = true;
                OnPropertyChanged();
                if (WebMode)
                {
                    OnPropertyChangedWeb();
                }
            }
        }
    }
    public decimal? DEL_DrivingTimeMinutes
    {
        get { return _model.DEL_DrivingTimeMinutes; }
        // Entered driving time flags the same distance and emission recalculations as entered
        // distance.
        set { if (_model.DEL_DrivingTimeMinutes != value) { _model.DEL_DrivingTimeMinutes = value; DataChanged = true; DistanceDataChanged = true; EmissionEstimateDataChanged = true; EmissionForecastDataChanged = true; OnPropertyChanged(); } }
    }
    public decimal? DEL_CalculatedDrivingTimeMinutes
    {
        get { return _model.DEL_CalculatedDrivingTimeMinutes; }
        set
        {
            if (_model.DEL_CalculatedDrivingTimeMinutes != value)
            {
                // Same null-as-0 rule as the calculated distance: null to 0 does not mark the item
                // changed.
                if ((_model.DEL_CalculatedDrivingTimeMinutes ?? 0) != (value ?? 0))
                {
                    DataChanged = true; 
                }
                _model.DEL_CalculatedDrivingTimeMinutes = value;

                // A time suggestion recalculation is flagged only when a price service time exists
                // and has an earliest or a latest driving time factor. The if has no braces, so
                // the notification on the next line runs in every case.
                if (PriceServiceTime != null && (PriceServiceTime.PSM_DeliveryEarliestDrivingTimeFactor != null || PriceServiceTime.PSM_DeliveryLatestDrivingTimeFactor != null)) TimeSuggestionDataChanged = true;
                    OnPropertyChanged();
                if (WebMode)
                {
                    OnPropertyChangedWeb();
                }
            }
        }
    }
    #endregion

    /// <summary>
    /// Method for sammanfattning av dimensioner
    /// </summary>
    /// <returns> Totalträffantal, totala vikter, volym, flakmeter, yta, längder, bredder, höjd och totalt antal av ytterligare dimensioner</returns>
    public static (int Packages, decimal Weight, decimal Volume, decimal LoadMeter, decimal Area, decimal Length, decimal Width, decimal Height, decimal Extra1, decimal Extra2, decimal Extra3, decimal Extra4, decimal Extra5) SummarizeDimensions(List<Delivery> orders)
    {
        decimal weight = 0, volume = 0, length = 0, width = 0, loadMeter = 0, area = 0, height = 0, dim1Quantity = 0, dim2Quantity = 0, dim3Quantity = 0, dim4Quantity = 0, dim5Quantity = 0;

        // For each delivery the entered value wins over the calculated one, and 0 is used when
        // both are null. Example: DEL_Weight null and calculated 40 adds 40; DEL_Weight 0 adds 0,
        // because 0 is not null. Extra dimensions have no calculated fallback.
        foreach (var o in orders)
        {
            weight += o.DEL_Weight ?? o.DEL_CalculatedWeight ?? 0;
            volume += o.DEL_Volume ?? o.DEL_CalculatedVolume ?? 0;
            length += o.DEL_Length ?? o.DEL_CalculatedLength ?? 0;
            width += o.DEL_Width ?? o.DEL_CalculatedWidth ?? 0;
            loadMeter += o.DEL_LoadMeter ?? o.DEL_CalculatedLoadMeter ?? 0;
            area += o.DEL_Area ?? o.DEL_CalculatedArea ?? 0;
            dim1Quantity += o.DEL_ExtraDimension1 ?? 0;
            dim2Quantity += o.DEL_ExtraDimension2 ?? 0;
            dim3Quantity += o.DEL_ExtraDimension3 ?? 0;
            dim4Quantity += o.DEL_ExtraDimension4 ?? 0;
            dim5Quantity += o.DEL_ExtraDimension5 ?? 0;
        }

        // Packages here is the number of deliveries in the list, not a sum of their package
        // counts; an empty list returns all zeros.
        return (orders.Count, weight, volume, loadMeter, area, length, width, height, dim1Quantity, dim2Quantity, dim3Quantity, dim4Quantity, dim5Quantity);
    }

    public (int Packages, decimal Weight, decimal Volume, decimal LoadMeter, decimal Area, decimal Length, decimal Width, decimal Height, decimal Extra1, decimal Extra2, decimal Extra3, decimal Extra4, decimal Extra5) SummarizePackageDimensions(List<Package> packages)
    {
        decimal weight = 0, volume = 0, length = 0, width = 0, loadMeter = 0, area = 0, height = 0, dim1Quantity = 0, dim2Quantity = 0, dim3Quantity = 0, dim4Quantity = 0, dim5Quantity = 0;

        int totalQuantity = 0;

        // Read once before the loop, so every package line in this call uses the same setting.
        bool ignoreQuantityCalculatingPackages = WeightCalculator.WCA_IgnoreQuantityCalculatingPackages;

        foreach (var o in packages)
        {
            // With the ignore flag set, each package line adds its measures once; totalQuantity
            // still sums PAC_Quantity. Example: quantity 3 and weight 10 add 30 to weight normally
            // and 10 with the flag, and 3 to Packages either way.
            var quantity = ignoreQuantityCalculatingPackages ? 1 : o.PAC_Quantity;
            totalQuantity += o.PAC_Quantity; 
            weight += o.PAC_Weight * quantity;
            volume += o.PAC_Volume * quantity;
            loadMeter += o.PAC_LoadMeter  * quantity;
            area += o.PAC_Area * quantity;

            // Package depth is accumulated into the Length component of the result.
            length += o.PAC_Depth * quantity;
            width += o.PAC_Width * quantity;
            height += o.PAC_Height * quantity;

            dim1Quantity += o.PAC_ExtraDimension1 * quantity;
            dim2Quantity += o.PAC_ExtraDimension2 * quantity;
            dim3Quantity += o.PAC_ExtraDimension3 * quantity;
            dim4Quantity += o.PAC_ExtraDimension4 * quantity;
            dim5Quantity += o.PAC_ExtraDimension5 * quantity;
        }

        // Packages is the summed package quantity, not the number of package lines.
        return (totalQuantity, weight, volume, loadMeter, area, length, width, height, dim1Quantity, dim2Quantity, dim3Quantity, dim4Quantity, dim5Quantity);
    }

    /// <summary>
    /// Needs no instance state, unlike the package summary, which reads the weight calculator
    /// setting.
    /// </summary>
    public static (int Packages, decimal Weight, decimal Volume, decimal LoadMeter, decimal Area) SummarizeProductDimensions(List<DeliveryProduct> products)
    {
        decimal weight = 0, volume = 0, loadMeter = 0, area = 0;

        int totalQuantity = 0;

        foreach (var o in products)
        {
            totalQuantity += o.DPR_Quantity;
            // A missing product measure counts as 0 and each measure is scaled by the line
            // quantity. Example: weight 2.5 and quantity 4 add 10 to weight and 4 to Packages.
            weight += (o.PRO_Weight ?? 0) * o.DPR_Quantity;
            volume += (o.PRO_Volume ?? 0) * o.DPR_Quantity;
            loadMeter += (o.PRO_LoadMeter ?? 0) * o.DPR_Quantity;
            area += (o.PRO_Area ?? 0) * o.DPR_Quantity;
     
        }

        return (totalQuantity, weight, volume, loadMeter, area);
    }
}
