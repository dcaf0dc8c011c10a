/*
 * Wraps the shipment's `_model` record and exposes its times, distances, odometer and fuel
 * readings, weights, money amounts, emission estimates, notes and currency as bindable properties.
 * Each setter writes to `_model` only when the new value differs from the stored one. It then sets
 * `DataChanged` plus the domain flags that the value affects (distance, weight, price, emission or
 * sharing) and raises `PropertyChanged` for itself and for each computed member that reads it.
 * Money setters also ask the parent `Delivery` to invalidate its income and cost summary. Computed
 * members such as `TotalCost`, `Result` or `DistanceSameAsCustomerDistance` hold no state and are
 * recalculated on every read. The scan members walk the delivery's package scans and freight bill
 * scans, keeping departures from the `AddressFrom` hub and arrivals at the `AddressTo` hub.
 */
using NodaTime;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Logic;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Order.Data;

/// <summary>
/// Shipment item for OrderDetailViewModel.
/// </summary>
public partial class Shipment : OrderDataItem<Cyritia.Main.Model.Order.Shipment>, IComparable, IComparable<Shipment>
{
    /// <summary>
    /// Gets or sets the SHI_CalculatedTimeMinutes (calculated transport time in minutes).
    /// </summary>    
    public decimal? SHI_CalculatedTimeMinutes
    {
        get
        {
            return _model.SHI_CalculatedTimeMinutes;
        }
        set
        {
            // The lifted nullable `!=` treats null to a number, or a number to null, as a change.
            // Assigning the value already stored raises no notification and leaves every flag
            // untouched. The same guard pattern is used by every setter in this class.
            if (_model.SHI_CalculatedTimeMinutes != value)
            {
                _model.SHI_CalculatedTimeMinutes = value;
                DataChanged = true;
                OnPropertyChanged(nameof(SHI_CalculatedTimeMinutes));
                // `TimeSameAsCustomerTime` compares this value, so its bindings have to be
                // refreshed whenever it changes.
                OnPropertyChanged(nameof(TimeSameAsCustomerTime));
            }
        }
    }

    /// <summary>
    /// Gets or sets the SHI_CalculatedCustomerTimeMinutes (calculated transport time in minutes).
    /// </summary>    
    public decimal? SHI_CalculatedCustomerTimeMinutes
    {
        get
        {
            return _model.SHI_CalculatedCustomerTimeMinutes;
        }
        set
        {
            if (_model.SHI_CalculatedCustomerTimeMinutes != value)
            {
                _model.SHI_CalculatedCustomerTimeMinutes = value;
                DataChanged = true;
                OnPropertyChanged(nameof(SHI_CalculatedCustomerTimeMinutes));
                // This is the other operand of `TimeSameAsCustomerTime`, so a change on either
                // side must refresh that derived flag.
                OnPropertyChanged(nameof(TimeSameAsCustomerTime));
            }
        }
    }

    /// <summary>
    /// Gets or sets the SHI_DrivingTimeMinutes (driving time in minutes).
    /// </summary>    
    public decimal? SHI_DrivingTimeMinutes
    {
        get
        {
            return _model.SHI_DrivingTimeMinutes;
        }
        set
        {
            if (_model.SHI_DrivingTimeMinutes != value)
            {
                _model.SHI_DrivingTimeMinutes = value;
                DataChanged = true;
                // Driving time marks distance and emission data as changed. Unlike the entered
                // distance and the odometer and fuel readings, it does not set `PriceDataChanged`.
                DistanceDataChanged = true;
                EmissionEstimateDataChanged = true;
                OnPropertyChanged(nameof(SHI_DrivingTimeMinutes));
            }
        }
    }

    /// <summary>
    /// Gets or sets the SHI_CalculatedDrivingTimeMinutes (calculated driving time in minutes).
    /// </summary>    
    public decimal? SHI_CalculatedDrivingTimeMinutes
    {
        get
        {
            return _model.SHI_CalculatedDrivingTimeMinutes;
        }
        set
        {
            if (_model.SHI_CalculatedDrivingTimeMinutes != value)
            {
                _model.SHI_CalculatedDrivingTimeMinutes = value;
                // Only `DataChanged` is set; a new calculated driving time raises no distance,
                // price or emission flag.
                DataChanged = true;
                OnPropertyChanged(nameof(SHI_CalculatedDrivingTimeMinutes));
            }
        }
    }

    /// <summary>
    /// Gets or sets the SHI_DistanceKM.
    /// </summary>    
    public decimal? SHI_DistanceKM
    {
        get
        {
            return _model.SHI_DistanceKM;
        }
        set
        {
            if (_model.SHI_DistanceKM != value)
            {
                _model.SHI_DistanceKM = value;
                DataChanged = true;
                // The entered distance sets the distance, emission and price flags together, the
                // widest set of any distance value here.
                DistanceDataChanged = true;
                EmissionEstimateDataChanged = true;
                PriceDataChanged = true;
                OnPropertyChanged(nameof(SHI_DistanceKM));
            }
        }
    }

    /// <summary>
    /// Gets or sets the SHI_CalculatedDistanceKM.
    /// </summary>    
    public decimal? SHI_CalculatedDistanceKM
    {
        get
        {
            return _model.SHI_CalculatedDistanceKM;
        }
        set
        {
            if (_model.SHI_CalculatedDistanceKM != value)
            {
                _model.SHI_CalculatedDistanceKM = value;
                DataChanged = true;
                PriceDataChanged = true;
                EmissionEstimateDataChanged = true;
                // This is the only setter here that sets `SharingDataChanged`. It does not set
                // `DistanceDataChanged`, unlike the entered distance.
                SharingDataChanged = true;
                OnPropertyChanged(nameof(SHI_CalculatedDistanceKM));
                // `DistanceSameAsCustomerDistance` compares this value with
                // `SHI_CalculatedCustomerDistanceKM`, so its bindings are refreshed as well.
                OnPropertyChanged(nameof(DistanceSameAsCustomerDistance));
            }
        }
    }

    /// <summary>
    /// Gets or sets the SHI_CustomerDistanceKM.
    /// </summary>    
    public decimal? SHI_CustomerDistanceKM
    {
        get
        {
            return _model.SHI_CustomerDistanceKM;
        }
        set
        {
            if (_model.SHI_CustomerDistanceKM != value)
            {
                _model.SHI_CustomerDistanceKM = value;
                DataChanged = true;
                // The customer distance marks distance and emission data as changed but not price
                // data, the opposite of the calculated customer distance below.
                DistanceDataChanged = true;
                EmissionEstimateDataChanged = true;
                OnPropertyChanged(nameof(SHI_CustomerDistanceKM));
            }
        }
    }

    /// <summary>
    /// Gets or sets the SHI_CalculatedCustomerDistanceKM.
    /// </summary>    
    public decimal? SHI_CalculatedCustomerDistanceKM
    {
        get
        {
            return _model.SHI_CalculatedCustomerDistanceKM;
        }
        set
        {
            if (_model.SHI_CalculatedCustomerDistanceKM != value)
            {
                _model.SHI_CalculatedCustomerDistanceKM = value;
                DataChanged = true;
                EmissionEstimateDataChanged = true;
                // The calculated customer distance sets price and emission flags but not
                // `DistanceDataChanged`.
                PriceDataChanged = true;
                OnPropertyChanged(nameof(SHI_CalculatedCustomerDistanceKM));
                // This is the second operand of `DistanceSameAsCustomerDistance`, so that flag
                // must be re-read by its bindings.
                OnPropertyChanged(nameof(DistanceSameAsCustomerDistance));
            }
        }
    }

    /// <summary>
    /// Gets a value that indicates whether the calculated distance is equal to customer line distances. <c>true</c> if there is no difference. Because the distance are decimals there is a threshold that have to be exceeded before difference..
    /// </summary>
    public bool DistanceSameAsCustomerDistance
    {
        get
        {
            // When both distances are present they count as the same if they differ by strictly
            // less than 0.1 km. For example, 12.34 and 12.40 differ by 0.06 and give true, while
            // 12.3 and 12.4 differ by exactly 0.1 and give false.
            if (SHI_CalculatedDistanceKM != null
                && SHI_CalculatedCustomerDistanceKM != null)
            {
                return Math.Abs(SHI_CalculatedDistanceKM.Value - SHI_CalculatedCustomerDistanceKM.Value) < (decimal)0.1;
            }
            else
            {
                // With at least one side null the lifted `==` decides: both null gives true, and
                // one null with one number gives false.
                return SHI_CalculatedDistanceKM == SHI_CalculatedCustomerDistanceKM;
            }
        }
    }

    /// <summary>
    /// Gets a value that indicates whether the calculated time is equal to the calculated customer time.
    /// </summary>
    public bool TimeSameAsCustomerTime
    {
        get
        {
            // This is exact decimal equality with no tolerance, unlike the distance check. 30.0
            // equals 30 because decimal equality ignores scale, and two nulls also count as equal.
            return SHI_CalculatedTimeMinutes == SHI_CalculatedCustomerTimeMinutes;
        }
    }

    /// <summary>
    /// Gets or sets the SHI_OdometerStart.
    /// </summary>    
    public decimal? SHI_OdometerStart
    {
        get
        {
            return _model.SHI_OdometerStart;
        }
        set
        {
            if (_model.SHI_OdometerStart != value)
            {
                _model.SHI_OdometerStart = value;
                // Either odometer reading sets the distance, emission and price flags along with
                // `DataChanged`.
                DataChanged = true;
                DistanceDataChanged = true;
                EmissionEstimateDataChanged = true;
                PriceDataChanged = true;
                OnPropertyChanged(nameof(SHI_OdometerStart));
            }
        }
    }

    /// <summary>
    /// Gets or sets the SHI_OdometerEnd.
    /// </summary>    
    public decimal? SHI_OdometerEnd
    {
        get
        {
            return _model.SHI_OdometerEnd;
        }
        set
        {
            if (_model.SHI_OdometerEnd != value)
            {
                _model.SHI_OdometerEnd = value;
                // Uses the same flags as `SHI_OdometerStart`, so changing either end of the
                // reading pair marks the same data as changed.
                DataChanged = true;
                DistanceDataChanged = true;
                EmissionEstimateDataChanged = true;
                PriceDataChanged = true;
                OnPropertyChanged(nameof(SHI_OdometerEnd));
            }
        }
    }

    /// <summary>
    /// Gets or sets the SHI_FuelUsageStart in liters.
    /// </summary>    
    public decimal? SHI_FuelUsageStart
    {
        get
        {
            return _model.SHI_FuelUsageStart;
        }
        set
        {
            if (_model.SHI_FuelUsageStart != value)
            {
                _model.SHI_FuelUsageStart = value;
                // The fuel readings set the same four flags as the odometer readings.
                DataChanged = true;
                DistanceDataChanged = true;
                EmissionEstimateDataChanged = true;
                PriceDataChanged = true;
                OnPropertyChanged(nameof(SHI_FuelUsageStart));
            }
        }
    }

    /// <summary>
    /// Gets or sets the SHI_FuelUsageEnd in liters.
    /// </summary>    
    public decimal? SHI_FuelUsageEnd
    {
        get
        {
            return _model.SHI_FuelUsageEnd;
        }
        set
        {
            if (_model.SHI_FuelUsageEnd != value)
            {
                _model.SHI_FuelUsageEnd = value;
                // Same flags as `SHI_FuelUsageStart`, so either end of the fuel reading pair has
                // the same effect.
                DataChanged = true;
                DistanceDataChanged = true;
                EmissionEstimateDataChanged = true;
                PriceDataChanged = true;
                OnPropertyChanged(nameof(SHI_FuelUsageEnd));
            }
        }
    }

    /// <summary>
    /// Gets or sets the SHI_AreaWeight (soned vekt - cw).
    /// </summary>    
    public decimal? SHI_AreaWeight
    {
        get
        {
            return _model.SHI_AreaWeight;
        }
        set
        {
            if (_model.SHI_AreaWeight != value)
            {
                _model.SHI_AreaWeight = value;
                // Weight-type measures set `WeightDataChanged` and `PriceDataChanged` but no
                // distance or emission flag. The volume, load meter and extra dimension setters
                // below follow the same pattern.
                WeightDataChanged = true; 
                PriceDataChanged = true;
                DataChanged = true;
                OnPropertyChanged(nameof(SHI_AreaWeight));
            }
        }
    }

    /// <summary>
    /// Gets or sets the SHI_VolumeWeight (CBM).
    /// </summary>    
    public decimal? SHI_VolumeWeight
    {
        get
        {
            return _model.SHI_VolumeWeight;
        }
        set
        {
            if (_model.SHI_VolumeWeight != value)
            {
                _model.SHI_VolumeWeight = value;
                // Same three flags as `SHI_AreaWeight`.
                WeightDataChanged = true;  
                PriceDataChanged = true;
                DataChanged = true;
                OnPropertyChanged(nameof(SHI_VolumeWeight));
            }
        }
    }

    /// <summary>
    /// Gets or sets the number of loadmeters (used for pricing). 
    /// </summary>
    public decimal? SHI_LoadMeterWeight
    {
        get
        {
            return _model.SHI_LoadMeterWeight;
        }
        set
        {
            if (_model.SHI_LoadMeterWeight != value)
            {
                _model.SHI_LoadMeterWeight = value;
                // Load meters are treated like the other weights: weight, price and data flags.
                WeightDataChanged = true;
                PriceDataChanged = true;
                DataChanged = true;
                OnPropertyChanged(nameof(SHI_LoadMeterWeight));
            }
        }
    }

    /// <summary>
    /// Gets or sets the SHI_ExtraDimension1Weight (kalkyle 1 - number of additional resources of exclusive volume).
    /// </summary>    
    public decimal? SHI_ExtraDimension1Weight
    {
        get
        {
            return _model.SHI_ExtraDimension1Weight;
        }
        set
        {
            if (_model.SHI_ExtraDimension1Weight != value)
            {
                _model.SHI_ExtraDimension1Weight = value;
                // The five extra dimension weights all set the same three flags as the other
                // weights.
                WeightDataChanged = true;
                PriceDataChanged = true;
                DataChanged = true;
                OnPropertyChanged(nameof(SHI_ExtraDimension1Weight));
            }
        }
    }

    /// <summary>
    /// Gets or sets the SHI_ExtraDimension2Weight (kalkyle 2 - number of pallets). 
    /// </summary>    
    public decimal? SHI_ExtraDimension2Weight
    {
        get
        {
            return _model.SHI_ExtraDimension2Weight;
        }
        set
        {
            if (_model.SHI_ExtraDimension2Weight != value)
            {
                _model.SHI_ExtraDimension2Weight = value;
                WeightDataChanged = true;
                PriceDataChanged = true;
                DataChanged = true;
                OnPropertyChanged(nameof(SHI_ExtraDimension2Weight));
            }
        }
    }

    /// <summary>
    /// Gets or sets the SHI_ExtraDimension3Weight.
    /// </summary>    
    public decimal? SHI_ExtraDimension3Weight
    {
        get
        {
            return _model.SHI_ExtraDimension3Weight;
        }
        set
        {
            if (_model.SHI_ExtraDimension3Weight != value)
            {
                _model.SHI_ExtraDimension3Weight = value;
                WeightDataChanged = true;
                PriceDataChanged = true;
                DataChanged = true;
                OnPropertyChanged(nameof(SHI_ExtraDimension3Weight));
            }
        }
    }

    /// <summary>
    /// Gets or sets the SHI_ExtraDimension4Weight.
    /// </summary>    
    public decimal? SHI_ExtraDimension4Weight
    {
        get
        {
            return _model.SHI_ExtraDimension4Weight;
        }
        set
        {
            if (_model.SHI_ExtraDimension4Weight != value)
            {
                _model.SHI_ExtraDimension4Weight = value;
                WeightDataChanged = true;
                PriceDataChanged = true;
                DataChanged = true;
                OnPropertyChanged(nameof(SHI_ExtraDimension4Weight));
            }
        }
    }

    /// <summary>
    /// Gets or sets the SHI_ExtraDimension5Weight.
    /// </summary>    
    public decimal? SHI_ExtraDimension5Weight
    {
        get
        {
            return _model.SHI_ExtraDimension5Weight;
        }
        set
        {
            if (_model.SHI_ExtraDimension5Weight != value)
            {
                _model.SHI_ExtraDimension5Weight = value;
                WeightDataChanged = true;
                PriceDataChanged = true;
                DataChanged = true;
                OnPropertyChanged(nameof(SHI_ExtraDimension5Weight));
            }
        }
    }

    /// <summary>
    /// Gets or sets the SHI_TripCost.
    /// </summary>    
    public decimal? SHI_TripCost
    {
        get
        {
            return _model.SHI_TripCost;
        }
        set
        {
            if (_model.SHI_TripCost != value)
            {
                // Only `PropertyChanged` is raised. No change flag is set and the delivery summary
                // is not invalidated, unlike the income and cost setters.
                _model.SHI_TripCost = value;
                OnPropertyChanged(nameof(SHI_TripCost));
            }
        }
    }

    /// <summary>
    /// Gets or sets the SHI_Income.
    /// </summary>   
    public decimal SHI_Income
    {
        get
        {
            return _model.SHI_Income;
        }
        set
        {
            if (_model.SHI_Income != value)
            {
                _model.SHI_Income = value;
                // The null-conditional call skips invalidation when no `Delivery` is attached. The
                // notifications that follow cover every computed member that adds `SHI_Income`.
                Delivery?.InvalidateIncomeAndCostSummary();
                OnPropertyChanged(nameof(SHI_Income));
                OnPropertyChanged(nameof(TotalIncome));
                OnPropertyChanged(nameof(DirectResult));
                OnPropertyChanged(nameof(Result));
                OnPropertyChanged(nameof(TotalResult));
            }
        }
    }

    /// <summary>
    /// Gets or sets the SHI_IndirectIncome.
    /// </summary>   
    public decimal SHI_IndirectIncome
    {
        get
        {
            return _model.SHI_IndirectIncome;
        }
        // The setter is internal, so only code in this assembly can assign indirect income.
        internal set
        {
            if (_model.SHI_IndirectIncome != value)
            {
                _model.SHI_IndirectIncome = value;
                Delivery?.InvalidateIncomeAndCostSummary();
                OnPropertyChanged(nameof(SHI_IndirectIncome));
                // `HasIndirectValues` and `IndirectResult` read this value, besides the totals.
                OnPropertyChanged(nameof(HasIndirectValues));
                OnPropertyChanged(nameof(IndirectResult));
                OnPropertyChanged(nameof(TotalIncome));
                OnPropertyChanged(nameof(Result));
                OnPropertyChanged(nameof(TotalResult));
            }
        }
    }

    /// <summary>
    /// Gets or sets the SHI_InternalIndirectIncome.
    /// </summary>   
    public decimal SHI_InternalIndirectIncome
    {
        get
        {
            return _model.SHI_InternalIndirectIncome;
        }
        set
        {
            if (_model.SHI_InternalIndirectIncome != value)
            {
                _model.SHI_InternalIndirectIncome = value;
                // Internal indirect income feeds `HasInternalIndirectValues`,
                // `InternalIndirectResult`, `TotalIncome`, `Result` and `TotalResult`, and each of
                // them is notified below.
                Delivery?.InvalidateIncomeAndCostSummary();
                OnPropertyChanged(nameof(SHI_InternalIndirectIncome));
                OnPropertyChanged(nameof(HasInternalIndirectValues));
                OnPropertyChanged(nameof(InternalIndirectResult));
                OnPropertyChanged(nameof(TotalIncome));
                OnPropertyChanged(nameof(Result));
                OnPropertyChanged(nameof(TotalResult));
            }
        }
    }
    

    /// <summary>
    /// Gets or sets the SHI_Cost.
    /// </summary>   
    public decimal SHI_Cost
    {
        get
        {
            return _model.SHI_Cost;
        }
        set
        {
            if (_model.SHI_Cost != value)
            {
                _model.SHI_Cost = value;
                // `TotalCostToolTip` and `TotalCostString` both format `SHI_Cost`, so they are
                // refreshed along with the numeric totals.
                Delivery?.InvalidateIncomeAndCostSummary();
                OnPropertyChanged(nameof(SHI_Cost));
                OnPropertyChanged(nameof(TotalCost));
                OnPropertyChanged(nameof(TotalCostToolTip));
                OnPropertyChanged(nameof(TotalCostString));
                OnPropertyChanged(nameof(DirectResult));
                OnPropertyChanged(nameof(Result));
                OnPropertyChanged(nameof(TotalResult));
            }
        }
    }

    /// <summary>
    /// Gets or sets the fuelextra resource cost
    /// </summary>
    public decimal CostFuelExtra
    {
        get
        {
            return _costFuelExtra;
        }
        // This value lives in a field of this item rather than in `_model`. The setter raises only
        // its own notification: no change flag is set and no summary is invalidated. `CostExtras`
        // and `CostExtrasFuelExtra` behave the same way.
        set
        {
            if (_costFuelExtra != value)
            {
                _costFuelExtra = value;
                OnPropertyChanged(nameof(CostFuelExtra));
            }
        }
    }
    /// <summary>
    /// Gets or sets the extraresources cost
    /// </summary>
    public decimal CostExtras
    {
        get
        {
            return _costExtras;
        }
        // Same pattern as `CostFuelExtra`: the value is stored in `_costExtras` and only this
        // property is notified.
        set
        {
            if (_costExtras != value)
            {
                _costExtras = value;
                OnPropertyChanged(nameof(CostExtras));
            }
        }
    }

    /// <summary>
    /// Gets or sets the fuelextra extraresources cost
    /// </summary>
    public decimal CostExtrasFuelExtra
    {
        get
        {
            return _costExtrasFuelExtra;
        }
        // Same pattern as `CostFuelExtra`, backed by `_costExtrasFuelExtra`.
        set
        {
            if (_costExtrasFuelExtra != value)
            {
                _costExtrasFuelExtra = value;
                OnPropertyChanged(nameof(CostExtrasFuelExtra));
            }
        }
    }
    
    /// <summary>
    /// Gets or sets the SHI_IndirectCost.
    /// </summary>   
    public decimal SHI_IndirectCost
    {
        get
        {
            return _model.SHI_IndirectCost;
        }
        // The setter is internal, like that of `SHI_IndirectIncome`, so only code in this assembly
        // sets indirect cost.
        internal set
        {
            if (_model.SHI_IndirectCost != value)
            {
                _model.SHI_IndirectCost = value;
                Delivery?.InvalidateIncomeAndCostSummary();
                OnPropertyChanged(nameof(SHI_IndirectCost));
                OnPropertyChanged(nameof(HasIndirectValues));
                OnPropertyChanged(nameof(TotalCost));
                OnPropertyChanged(nameof(TotalCostToolTip));
                // `TotalCostString` appends the indirect cost in parentheses, so it has to be
                // refreshed even though its main figure excludes this cost.
                OnPropertyChanged(nameof(TotalCostString));
                OnPropertyChanged(nameof(IndirectResult));
                OnPropertyChanged(nameof(Result));
                OnPropertyChanged(nameof(TotalResult));
            }
        }
    }

    /// <summary>
    /// Gets or sets the SHI_InternalIndirectCost.
    /// </summary>   
    public decimal SHI_InternalIndirectCost
    {
        get
        {
            return _model.SHI_InternalIndirectCost;
        }
        set
        {
            if (_model.SHI_InternalIndirectCost != value)
            {
                _model.SHI_InternalIndirectCost = value;
                Delivery?.InvalidateIncomeAndCostSummary();
                OnPropertyChanged(nameof(SHI_InternalIndirectCost));
                OnPropertyChanged(nameof(TotalCost));
                // The tooltip prints the internal indirect cost next to the direct cost, and
                // `TotalCostString` adds it into its main figure.
                OnPropertyChanged(nameof(TotalCostToolTip));
                OnPropertyChanged(nameof(TotalCostString));
                OnPropertyChanged(nameof(HasInternalIndirectValues));
                OnPropertyChanged(nameof(InternalIndirectResult));
                OnPropertyChanged(nameof(Result));
                OnPropertyChanged(nameof(TotalResult));
            }
        }
    }

    /// <summary>
    /// Gets or sets the SHI_ResourceValue.
    /// </summary>   
    public decimal SHI_ResourceValue
    {
        get
        {
            return _model.SHI_ResourceValue;
        }
        set
        {
            if (_model.SHI_ResourceValue != value)
            {
                _model.SHI_ResourceValue = value;
                // Resource values feed only `TotalResourceValue`; no income, cost or result member
                // reads them.
                Delivery?.InvalidateIncomeAndCostSummary();
                OnPropertyChanged(nameof(SHI_ResourceValue));
                OnPropertyChanged(nameof(TotalResourceValue));
            }
        }
    }

    /// <summary>
    /// Gets or sets the SHI_InternalIndirectResourceValue.
    /// </summary>   
    public decimal SHI_InternalIndirectResourceValue
    {
        get
        {
            return _model.SHI_InternalIndirectResourceValue;
        }
        set
        {
            if (_model.SHI_InternalIndirectResourceValue != value)
            {
                _model.SHI_InternalIndirectResourceValue = value;
                Delivery?.InvalidateIncomeAndCostSummary();
                OnPropertyChanged(nameof(SHI_InternalIndirectResourceValue));
                OnPropertyChanged(nameof(TotalResourceValue));
            }
        }
    }

    /// <summary>
    /// Gets the total income (Sum of all income).
    /// </summary>
    public decimal TotalIncome
    {
        get
        {
            // For example, income 1000, indirect income 50 and internal indirect income 25 give
            // 1075.
            return SHI_Income + SHI_IndirectIncome + SHI_InternalIndirectIncome;
        }
    }

    /// <summary>
    /// Gets the total (Sum of all cost.
    /// </summary>
    public decimal TotalCost
    {
        get
        {
            // Adds all three costs, whereas `TotalCostString` shows the indirect cost separately
            // in parentheses.
            return SHI_Cost + SHI_IndirectCost + SHI_InternalIndirectCost;
        }
    }

    /// <summary>
    /// Gets a string showing SHI_Cost and SHI_InternalIndirectCost, each with its denomination.
    /// </summary>
    public string TotalCostToolTip
    {
        get
        {
            // The format `#0.00####` prints at least two and at most six decimals using the
            // current culture. For example, 12.5 becomes "12.50" and 3.1234567 is rounded to
            // "3.123457". The labels come from `TerminologyProvider`, and the indirect cost is not
            // included.
            return TerminologyProvider.GetTerminology("ORD_TXT_Direct") + ": " + SHI_Cost.ToString("#0.00####") + " "
                + TerminologyProvider.GetTerminology("ORD_TXT_InternalIndirect") + ": " + SHI_InternalIndirectCost.ToString("#0.00####");
        }
    }

    /// <summary>
    /// Gets the direct and internal indirect cost as a string, followed by the indirect cost in parentheses when it is set.
    /// </summary>
    public string TotalCostString
    {
        get
        {
            // The main figure is the direct plus internal indirect cost; the indirect cost is kept
            // out of it.
            decimal totalCost = SHI_Cost + SHI_InternalIndirectCost;

            // For example, cost 100, internal indirect cost 20 and indirect cost 15 give
            // "120.00(15.00)", with no space before the parenthesis. With indirect cost 0 the
            // result is just "120.00".
            return SHI_IndirectCost != 0 ? totalCost.ToString("#0.00####") + "(" + SHI_IndirectCost.ToString("#0.00####") + ")" : totalCost.ToString("#0.00####");

        }
    }

    /// <summary>
    /// Gets the result (Total income minus total cost).
    /// </summary>
    public decimal Result
    {
        get
        {
            // This equals `TotalIncome` minus `TotalCost`. For example, incomes 1000/50/25 and
            // costs 600/30/20 give 400 + 20 + 5 = 425.
            return (SHI_Income - SHI_Cost) + (SHI_IndirectIncome - SHI_IndirectCost) + (SHI_InternalIndirectIncome - SHI_InternalIndirectCost);
        }
    }

    /// <summary>
    /// Gets the indirect income minus cost.
    /// </summary>
    public decimal IndirectResult
    {
        get
        {
            return SHI_IndirectIncome - SHI_IndirectCost;
        }
    }

    /// <summary>
    /// Gets the internal indirect income minus cost.
    /// </summary>
    public decimal InternalIndirectResult
    {
        get
        {
            return SHI_InternalIndirectIncome - SHI_InternalIndirectCost;
        }
    }

    /// <summary>
    /// Gets the direct result (Shipment income minus shipment cost).
    /// </summary>
    public decimal DirectResult
    {
        get
        {
            return SHI_Income - SHI_Cost;
        }
    }

    /// <summary>
    /// Adds the direct and internal indirect resource values. Both resource setters notify this
    /// property.
    /// </summary>
    public decimal TotalResourceValue
    {
        get
        {
            return SHI_ResourceValue + SHI_InternalIndirectResourceValue;
        }
    }

    /// <summary>
    /// Returns `Result` unchanged. The income and cost setters notify both names, so bindings on
    /// either stay in step.
    /// </summary>
    public decimal TotalResult
    {
        get
        {
            return Result;
        }
    }

    /// <summary>
    /// Gets a value that indicates whether indirect income or cost is set.
    /// </summary>
    public bool HasIndirectValues
    {
        get
        {
            // Becomes true as soon as either indirect amount is nonzero, for example income 0 and
            // cost 15.
            return SHI_IndirectIncome != 0 || SHI_IndirectCost != 0;
        }
    }

    /// <summary>
    /// Gets a value that indicates whether internal indirect income or cost is set.
    /// </summary>
    public bool HasInternalIndirectValues
    {
        get
        {
            // Same test as `HasIndirectValues`, applied to the internal indirect pair.
            return SHI_InternalIndirectIncome != 0 || SHI_InternalIndirectCost != 0;
        }
    }

    /// <summary>
    /// Gets or sets the SHI_ExternalId (external consignment number).
    /// </summary>    
    public string SHI_ExternalId
    {
        get
        {
            return _model.SHI_ExternalId;
        }
        set
        {
            if (_model.SHI_ExternalId != value)
            {
                _model.SHI_ExternalId = value;
                // The external id sets only `DataChanged`; no price, weight or distance flag
                // follows.
                DataChanged = true;
                OnPropertyChanged(nameof(SHI_ExternalId));
            }
        }
    }

    /// <summary>
    /// Gets or sets a value that indicates whether the shipment is the main shipment or a secondary shipment.
    /// If main shipment is true, the indirect costs/income is added to to this shipment and any secondary shipment is given a deduction share.
    /// </summary>
    public bool SHI_MainShipment
    {
        get
        {
            return _model.SHI_MainShipment;
        }
        set
        {
            if (_model.SHI_MainShipment != value)
            {
                _model.SHI_MainShipment = value;
                // Switching between main and secondary shipment sets `PriceChanged` as well as
                // `PriceDataChanged`. Only this setter and the deduction share setter set
                // `PriceChanged`.
                PriceDataChanged = true;
                PriceChanged = true;
                DataChanged = true;
                OnPropertyChanged(nameof(SHI_MainShipment));
            }
        }
    }

    /// <summary>
    /// Gets or sets the SHI_MainShipmentDeductionShare.
    /// </summary>    
    public decimal? SHI_MainShipmentDeductionShare
    {
        get
        {
            return _model.SHI_MainShipmentDeductionShare;
        }
        set
        {
            if (_model.SHI_MainShipmentDeductionShare != value)
            {
                _model.SHI_MainShipmentDeductionShare = value;
                // The deduction share sets the same price flags as `SHI_MainShipment`.
                PriceDataChanged = true;
                PriceChanged = true;
                DataChanged = true;
                OnPropertyChanged(nameof(SHI_MainShipmentDeductionShare));
            }
        }
    }
    

    /// <summary>
    /// Gets or sets the SHI_EmissionEstimate. Emission estimate set by the user.
    /// </summary>
    public decimal? SHI_EmissionEstimate
    {
        get
        {
            return _model.SHI_EmissionEstimate;
        }
        set
        {
            if (_model.SHI_EmissionEstimate != value)
            {
                _model.SHI_EmissionEstimate = value;
                // A user-entered estimate sets `_emissionToolTipCalculated` to true, while the
                // calculated setter sets it to false. The field therefore records which of the two
                // setters ran last with a changed value.
                _emissionToolTipCalculated = true;
                ShowEmissionEstimateComponents = true;
                EmissionEstimateDataChanged = true;
                // `EmissionEstimateDataChanged` is notified explicitly so that bindings on the
                // flag itself see the update.
                OnPropertyChanged(nameof(EmissionEstimateDataChanged));
                OnPropertyChanged(nameof(SHI_EmissionEstimate));
                // The calculated estimate is notified even though only the user value changed, so
                // bindings on both estimates refresh together.
                OnPropertyChanged(nameof(SHI_CalculatedEmissionEstimate));
                DataChanged = true;
            }
        }
    }

    /// <summary>
    /// Gets or sets the SHI_CalculatedEmissionEstimate. Emission estimate calculated.
    /// </summary>
    public decimal? SHI_CalculatedEmissionEstimate
    {
        get
        {
            return _model.SHI_CalculatedEmissionEstimate;
        }
        set
        {
            if (_model.SHI_CalculatedEmissionEstimate != value)
            {
                _model.SHI_CalculatedEmissionEstimate = value;
                // A new calculated value clears `_emissionToolTipCalculated` and shows the
                // estimate components again.
                _emissionToolTipCalculated = false;
                ShowEmissionEstimateComponents = true;
                OnPropertyChanged(nameof(SHI_CalculatedEmissionEstimate));
                DataChanged = true;

                // Unlike the money setters, this reads `Delivery` without a null check, so a
                // changed value requires `Delivery` to be set. The emission flag is raised only
                // for a consignment delivery or when `SHI_DEL_Id_Consignment` is 0.
                if (Delivery.IsConsignment || SHI_DEL_Id_Consignment == 0)
                {
                    EmissionEstimateDataChanged = true;
                    OnPropertyChanged(nameof(EmissionEstimateDataChanged));
                }
            }
        }
    }

    /// <summary>
    /// Gets or sets the SHI_SubcontractorResource.
    /// </summary>    
    public string SHI_SubcontractorResource
    {
        get
        {
            return _model.SHI_SubcontractorResource;
        }
        set
        {
            if (_model.SHI_SubcontractorResource != value)
            {
                _model.SHI_SubcontractorResource = value;
                // The subcontractor resource and the info text set only `DataChanged` after
                // notifying.
                OnPropertyChanged(nameof(SHI_SubcontractorResource));
                DataChanged = true;
            }
        }
    }

    /// <summary>
    /// Gets or sets the SHI_Info.
    /// </summary>    
    public string SHI_Info
    {
        get
        {
            return _model.SHI_Info;
        }
        set
        {
            if (_model.SHI_Info != value)
            {
                _model.SHI_Info = value;
                OnPropertyChanged(nameof(SHI_Info));
                DataChanged = true;
            }
        }
    }

    /// <summary>
    /// Gets the currency code of the SHI_ResourceValue.
    /// </summary>    
    public string SHI_ResourceCurrencyCode
    {
        get
        {
            try
            {
                // A nonzero `SHI_CUR_Id` selects that currency's symbol from the office's cached
                // currencies. Zero falls back to the office default through
                // `SHI_StandardCurrencyCode`.
                return SHI_CUR_Id != 0 ? _cache.Currencies.GetSingle(OFF_Id, SHI_CUR_Id, true).CUR_Symbol : SHI_StandardCurrencyCode;
            }
            catch (Exception ex) 
            {
                // Any exception from the lookup is logged, and an empty string is returned so the
                // getter never throws to its caller.
                _cyritiaLogger.LogError(ex, "");
                return "";
            }
        }
    }

    /// <summary>
    /// Gets currency code of the standard currency for the office.
    /// </summary>    
    public string SHI_StandardCurrencyCode
    {
        get
        {
            try
            {
                // Reads the default currency for `OFF_Id` from the cache; a failing lookup is
                // logged and gives an empty string, as above.
                return _cache.Currencies.GetDefault(OFF_Id).CUR_Symbol;
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex, "");
                return "";
            }
        }
    }

    /// <summary>
    /// Gets a value that indicates whether the user has set a value other than the default curency.
    /// </summary>    
    public bool SHI_CurrencyNotSet
    {
        get
        {
            // Returns true exactly when `SHI_CUR_Id` is nonzero. This is the same test
            // `SHI_ResourceCurrencyCode` uses to choose an explicit currency over the office
            // default.
            return SHI_CUR_Id != 0;
        }
    }

    #region DataForSave
    /// <summary>
    /// Gets or sets the SHI_TollDistance.
    /// </summary>    
    public decimal? SHI_TollDistance { get; set; }
    #endregion

    /// <summary>
    /// Returns the smallest scan time among the delivery's active package scans that are departures
    /// from the `AddressFrom` hub or arrivals at the `AddressTo` hub. It returns null when no scan
    /// matches. Departures and arrivals are pooled into one minimum.
    /// </summary>
    public DateTime? EarliestPackageScan
    {
        get
        {
            DateTime? returnValue = null;

            // Only active packages and their active scans are considered; other items are skipped.
            foreach (Package package in Delivery.Packages.ActiveItems)
            {
                foreach (PackageScan packageScan in package.PackageScans.ActiveItems)
                {
                    // A scan must match both its type group and the hub of the matching address.
                    // For example, an arrival scan at the origin hub is ignored.
                    if ((packageScan.PSC_PSY_Id == PSY_PackageScanType.PSY_PackageDepartedHub
                        || packageScan.PSC_PSY_Id == PSY_PackageScanType.PSY_PackageDepartedForwardingHub)
                        && packageScan.PSC_HUB_Id == AddressFrom.ADR_HUB_Id)
                    {
                        // The first matching scan seeds the value, and later ones replace it only
                        // if they are earlier. For example, matches at 08:10, 07:55 and 09:00 give
                        // 07:55.
                        if (!returnValue.HasValue || returnValue.Value > packageScan.PSC_ScanTime)
                        {
                            returnValue = packageScan.PSC_ScanTime;
                        }
                    }
                    else if ((packageScan.PSC_PSY_Id == PSY_PackageScanType.PSY_PackageArrivedHub || packageScan.PSC_PSY_Id == PSY_PackageScanType.PSY_PackageArrivedAtDestinationHub)
                    && packageScan.PSC_HUB_Id == AddressTo.ADR_HUB_Id)
                    {
                        if (!returnValue.HasValue || returnValue.Value > packageScan.PSC_ScanTime)
                        {
                            returnValue = packageScan.PSC_ScanTime;
                        }
                    }
                }
            }

            return returnValue;
        }
    }

    /// <summary>
    /// Mirrors `EarliestPackageScan` with the same filters but keeps the largest scan time,
    /// returning null when nothing matches.
    /// </summary>
    public DateTime? LatestPackageScan
    {
        get
        {
            DateTime? returnValue = null;

            foreach (Package package in Delivery.Packages.ActiveItems)
            {
                foreach (PackageScan packageScan in package.PackageScans.ActiveItems)
                {
                    if ((packageScan.PSC_PSY_Id == PSY_PackageScanType.PSY_PackageDepartedHub
                        || packageScan.PSC_PSY_Id == PSY_PackageScanType.PSY_PackageDepartedForwardingHub)
                        && packageScan.PSC_HUB_Id == AddressFrom.ADR_HUB_Id)
                    {
                        // A later matching scan replaces the current value. For example, matches
                        // at 08:10, 07:55 and 09:00 give 09:00.
                        if (!returnValue.HasValue || returnValue.Value < packageScan.PSC_ScanTime)
                        {
                            returnValue = packageScan.PSC_ScanTime;
                        }
                    }
                    else if ((packageScan.PSC_PSY_Id == PSY_PackageScanType.PSY_PackageArrivedHub || packageScan.PSC_PSY_Id == PSY_PackageScanType.PSY_PackageArrivedAtDestinationHub)
                        && packageScan.PSC_HUB_Id == AddressTo.ADR_HUB_Id)
                    {
                        if (!returnValue.HasValue || returnValue.Value < packageScan.PSC_ScanTime)
                        {
                            returnValue = packageScan.PSC_ScanTime;
                        }
                    }
                }
            }

            return returnValue;
        }
    }


    /// <summary>
    /// Gets a list of scan thimes calculated from scans read from the database and input by the user.
    /// </summary>
    /// <param name="includeFreightBillScans">A value indicating whether to include freight bill scans.</param>
    /// <param name="includePackageScans">A value indicating whether to include package scans.</param>
    /// <param name="includeArrivalScans">A value indicating whether to include arrival scans.</param>
    /// <param name="includeDepartureScans">A value indicating whether to include departure scans.</param>
    /// <returns>A list of scan times.</returns>
    private List<DateTime> GetScanTimes(bool includeFreightBillScans, bool includePackageScans, bool includeArrivalScans, bool includeDepartureScans)
    {
        // The list collects matching times in visiting order without sorting or removing
        // duplicates. It stays empty when both source flags, both direction flags or all matches
        // are absent.
        var returnValue = new List<DateTime>();
        if (includeFreightBillScans)
        {
            // Freight bill scans are taken from `Delivery.FreightBillScans` directly, with no
            // `ActiveItems` filter as used for packages.
            foreach (FreightBillScan freightBillScan in Delivery.FreightBillScans)
            {
                if (includeDepartureScans)
                {
                    // A freight bill scan is tested against both the departure group and the
                    // arrival group below. Because the scan types in the two groups differ, a
                    // single scan is added at most once.
                    if (freightBillScan.FBS_PSY_Id == PSY_PackageScanType.PSY_PackageDepartedHub
                        || freightBillScan.FBS_PSY_Id == PSY_PackageScanType.PSY_PackageDepartedForwardingHub)
                    {
                        if (freightBillScan.FBS_HUB_Id == AddressFrom.ADR_HUB_Id)
                        {
                            returnValue.Add(freightBillScan.FBS_ScanTime);
                        }
                    }
                }

                if (includeArrivalScans)
                {
                    if (freightBillScan.FBS_PSY_Id == PSY_PackageScanType.PSY_PackageArrivedHub
                        || freightBillScan.FBS_PSY_Id == PSY_PackageScanType.PSY_PackageArrivedAtDestinationHub)
                    {
                        // An arrival counts only at the hub of `AddressTo`, just as a departure
                        // counts only at the hub of `AddressFrom`.
                        if (freightBillScan.FBS_HUB_Id == AddressTo.ADR_HUB_Id)
                        {
                            returnValue.Add(freightBillScan.FBS_ScanTime);
                        }
                    }
                }
            }
        }

        if (includePackageScans)
        {
            if (includeDepartureScans)
            {
                // Package scans are walked once for departures and again for arrivals. All
                // departure times therefore come before all arrival times in the list.
                foreach (Package package in Delivery.Packages.ActiveItems)
                {
                    foreach (PackageScan packageScan in package.PackageScans.ActiveItems)
                    {
                        if (packageScan.PSC_PSY_Id == PSY_PackageScanType.PSY_PackageDepartedHub
                            || packageScan.PSC_PSY_Id == PSY_PackageScanType.PSY_PackageDepartedForwardingHub)
                        {
                            if (packageScan.PSC_HUB_Id == AddressFrom.ADR_HUB_Id)
                            {
                                returnValue.Add(packageScan.PSC_ScanTime);
                            }
                        }
                    }
                }
            }

            if (includeArrivalScans)
            {
                foreach (Package package in Delivery.Packages.ActiveItems)
                {
                    foreach (PackageScan packageScan in package.PackageScans.ActiveItems)
                    {
                        // Uses the same arrival types and destination hub as the freight bill
                        // branch, applied to active scans of active packages.
                        if (packageScan.PSC_PSY_Id == PSY_PackageScanType.PSY_PackageArrivedHub
                            || packageScan.PSC_PSY_Id == PSY_PackageScanType.PSY_PackageArrivedAtDestinationHub)
                        {
                            if (packageScan.PSC_HUB_Id == AddressTo.ADR_HUB_Id)
                            {
                                returnValue.Add(packageScan.PSC_ScanTime);
                            }
                        }
                    }
                }
            }
        }

        // Callers receive freight bill times first, then package departures, then package
        // arrivals, and must sort the list themselves if order matters.
        return returnValue;
    }
}
