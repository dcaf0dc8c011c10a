/*
 * Exposes fields of the underlying delivery model as change-tracked properties. These cover
 * reference and freight-bill strings, cash-on-delivery amounts with a derived total, five extra
 * dimensions with their calculated and weight counterparts, and several flags. Each model-backed
 * setter writes only when the new value differs, then sets DataChanged and raises a notification;
 * some also set WeightDataChanged or PriceDataChanged, notify DEL_CodTotal, or record a
 * manual-change flag. The eleven dimension tooltips build lazily: reading one whose field is null
 * runs UpdateDimensionTooltips, which summarizes child orders, consolidated sub-orders and this
 * delivery's own packages and products, then assigns every tooltip at once.
 */
using System;
using System.Linq;
using Cyritia.Main.Common;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.Data;

public partial class Delivery : OrderDataItem<Model.Order.Delivery>, IDisposable
{
    #region 备注、快递编号

    /// <summary>
    /// The inequality check means assigning the value already stored neither marks the delivery as
    /// changed nor raises a notification; every setter in this part of the class uses the same
    /// guard.
    /// </summary>
    public string DEL_FreightBill
    {
        get { return _model.DEL_FreightBill; }
        set
        {
            if (_model.DEL_FreightBill != value)
            {
                _model.DEL_FreightBill = value;
                // DataChanged is set before the notification is raised, so a handler reacting to
                // the event already sees the delivery flagged as modified.
                DataChanged = true;
                OnPropertyChanged();
            }
        }
    }

    /// <summary>
    /// Lookup ID
    /// </summary>
    public string DEL_LookupId => _model.DEL_LookupId;

    /// <summary>
    /// 送货参考
    /// </summary>
    public string DEL_SenderReference
    {
        get => _model.DEL_SenderReference;
        set
        {
            if (_model.DEL_SenderReference != value)
            {
                _model.DEL_SenderReference = value;
                DataChanged = true;
                OnPropertyChanged();
            }
        }
    }

    /// <summary>
    /// 收货参考
    /// </summary>
    public string DEL_ReceiverReference
    {
        get { return _model.DEL_ReceiverReference; }
        set
        {
            if (_model.DEL_ReceiverReference != value)
            {
                _model.DEL_ReceiverReference = value;
                DataChanged = true;
                OnPropertyChanged();
            }
        }
    }


    #endregion

    #region CODaccount

    /// <summary>
    /// Cash on Delivery(代收货款)
    /// </summary>
    public bool DEL_Cod
    {
        get => _model.DEL_Cod;
        set
        {
            if (_model.DEL_Cod != value)
            {
                _model.DEL_Cod = value;
                DataChanged = true;
                OnPropertyChanged();
            }
        }
    }

    /// <summary>
    /// COD的 account
    /// </summary>
    public string DEL_CodBankAccountNumber
    {
        get => _model.DEL_CodBankAccountNumber;
        set
        {
            if (_model.DEL_CodBankAccountNumber != value)
            {
                _model.DEL_CodBankAccountNumber = value;
                DataChanged = true;
                OnPropertyChanged();
            }
        }
    }

    /// <summary>
    /// COD Payment Reference
    /// </summary>
    public string DEL_CodPaymentReference
    {
        get => _model.DEL_CodPaymentReference;
        set
        {
            if (_model.DEL_CodPaymentReference != value)
            {
                _model.DEL_CodPaymentReference = value;
                DataChanged = true;
                OnPropertyChanged();
            }
        }
    }

    /// <summary>
    /// 外部参考
    /// </summary>
    public string DEL_ExternalId
    {
        get => _model.DEL_ExternalId;
        set
        {
            if (_model.DEL_ExternalId != value)
            {
                _model.DEL_ExternalId = value;
                DataChanged = true;
                OnPropertyChanged();
            }
        }
    }

    /// <summary>
    /// 外部参考( 2)
    /// </summary>
    public string DEL_ExternalSubId
    {
        get => _model.DEL_ExternalSubId;
        set
        {
            if (_model.DEL_ExternalSubId != value)
            {
                _model.DEL_ExternalSubId = value;
                DataChanged = true;
                OnPropertyChanged();
            }
        }
    }

    /// <summary>
    /// 代收货款金额
    /// </summary>
    public decimal? DEL_CodAmount
    {
        get { return _model.DEL_CodAmount; }
        set
        {
            // The nullable comparison treats null and 0 as different values, so clearing an amount
            // of 0 to null still counts as a change and is written through.
            if (_model.DEL_CodAmount != value)
            {
                _model.DEL_CodAmount = value;
                DataChanged = true;
                OnPropertyChanged();
                // The derived total has no setter that could raise its own event, so each of the
                // four cash-on-delivery parts notifies DEL_CodTotal whenever it changes.
                OnPropertyChanged("DEL_CodTotal");
            }
        }
    }

    /// <summary>
    /// COD Freight
    /// </summary>
    public decimal? DEL_CodFreight
    {
        get { return _model.DEL_CodFreight; }
        set
        {
            if (_model.DEL_CodFreight != value)
            {
                _model.DEL_CodFreight = value;
                DataChanged = true;
                OnPropertyChanged();
                OnPropertyChanged("DEL_CodTotal");
            }
        }
    }

    /// <summary>
    /// COD的 Fee
    /// </summary>
    public decimal? DEL_CodFee
    {
        get { return _model.DEL_CodFee; }
        set
        {
            if (_model.DEL_CodFee != value)
            {
                _model.DEL_CodFee = value;
                DataChanged = true;
                OnPropertyChanged();
                OnPropertyChanged("DEL_CodTotal");
            }
        }
    }

    /// <summary>
    /// COD Tax
    /// </summary>
    public decimal? DEL_CodTax
    {
        get { return _model.DEL_CodTax; }
        set
        {
            if (_model.DEL_CodTax != value)
            {
                _model.DEL_CodTax = value;
                DataChanged = true;
                OnPropertyChanged();
                OnPropertyChanged("DEL_CodTotal");
            }
        }
    }

    /// <summary>
    /// COD Amount, Freight, Fee and Tax
    /// </summary>
    public decimal? DEL_CodTotal
    {
        get
        {
            // Yields null only when all four parts are null, so a delivery with no
            // cash-on-delivery figures shows no total instead of a sum. As soon as any one part
            // has a value, all four pass through Util.CheckForNullDecimal and are added.
            return DEL_CodAmount == null && DEL_CodFreight == null && DEL_CodFee == null && DEL_CodTax == null
                ? null
                : Util.CheckForNullDecimal(DEL_CodAmount) + Util.CheckForNullDecimal(DEL_CodFreight) + Util.CheckForNullDecimal(DEL_CodFee) + Util.CheckForNullDecimal(DEL_CodTax);
        }
    }

    #endregion

    #region 尺寸

    /// <summary>
    /// The first read whose field is null rebuilds the whole set of tooltips, not just this one.
    /// The setter raises a notification but leaves DataChanged alone, so replacing a tooltip never
    /// marks the delivery as modified.
    /// </summary>
    public DimensionToolTip AmountTooltips
    {
        get
        {
            if (_amountTooltips == null)
            {
                // UpdateDimensionTooltips assigns through the property setters, so the field is
                // normally filled when the next line returns it. In web mode, or after an
                // exception inside the update, it stays null and the next read tries again.
                UpdateDimensionTooltips();
            }
            return _amountTooltips;
        }
        set
        {
            if (_amountTooltips != value)
            {
                _amountTooltips = value;
                OnPropertyChanged();
            }
        }
    }

    /// <summary>
    /// This getter uses the same lazy pattern as AmountTooltips, so reading any one of these
    /// tooltip properties first can trigger the full rebuild.
    /// </summary>
    public DimensionToolTip WeightDimensionTooltip
    {
        get
        {
            if (_weightDimensionTooltip == null)
            {
                UpdateDimensionTooltips();
            }
            return _weightDimensionTooltip;
        }
        set
        {
            if (_weightDimensionTooltip != value)
            {
                _weightDimensionTooltip = value;
                OnPropertyChanged();
            }
        }
    }

    public DimensionToolTip LengthDimensionTooltip
    {
        get
        {
            if (_lengthDimensionTooltip == null)
            {
                UpdateDimensionTooltips();
            }
            return _lengthDimensionTooltip;
        }
        set
        {
            if (_lengthDimensionTooltip != value)
            {
                _lengthDimensionTooltip = value;
                OnPropertyChanged();
            }
        }
    }

    public DimensionToolTip VolumeDimensionTooltip
    {
        get
        {
            if (_volumeDimensionTooltip == null)
            {
                UpdateDimensionTooltips();
            }
            return _volumeDimensionTooltip;
        }
        set
        {
            if (_volumeDimensionTooltip != value)
            {
                _volumeDimensionTooltip = value;
                OnPropertyChanged();
            }
        }
    }

    public DimensionToolTip AreaDimensionTooltip
    {
        get
        {
            if (_areaDimensionTooltip == null)
            {
                UpdateDimensionTooltips();
            }
            return _areaDimensionTooltip;
        }
        set
        {
            if (_areaDimensionTooltip != value)
            {
                _areaDimensionTooltip = value;
                OnPropertyChanged();
            }
        }
    }

    public DimensionToolTip LoadMeterDimensionTooltip
    {
        get
        {
            if (_loadMeterDimensionTooltip == null)
            {
                UpdateDimensionTooltips();
            }
            return _loadMeterDimensionTooltip;
        }
        set
        {
            if (_loadMeterDimensionTooltip != value)
            {
                _loadMeterDimensionTooltip = value;
                OnPropertyChanged();
            }
        }
    }

    public DimensionToolTip ExtraDimension1Tooltip
    {
        get
        {
            if (_extraDimension1Tooltip == null)
            {
                UpdateDimensionTooltips();
            }
            return _extraDimension1Tooltip;
        }
        set
        {
            if (_extraDimension1Tooltip != value)
            {
                _extraDimension1Tooltip = value;
                OnPropertyChanged();
            }
        }
    }

    public DimensionToolTip ExtraDimension2Tooltip
    {
        get
        {
            if (_extraDimension2Tooltip == null)
            {
                UpdateDimensionTooltips();
            }
            return _extraDimension2Tooltip;
        }
        set
        {
            if (_extraDimension2Tooltip != value)
            {
                _extraDimension2Tooltip = value;
                OnPropertyChanged();
            }
        }
    }

    public DimensionToolTip ExtraDimension3Tooltip
    {
        get
        {
            if (_extraDimension3Tooltip == null)
            {
                UpdateDimensionTooltips();
            }
            return _extraDimension3Tooltip;
        }
        set
        {
            if (_extraDimension3Tooltip != value)
            {
                _extraDimension3Tooltip = value;
                OnPropertyChanged();
            }
        }
    }

    public DimensionToolTip ExtraDimension4Tooltip
    {
        get
        {
            if (_extraDimension4Tooltip == null)
            {
                UpdateDimensionTooltips();
            }
            return _extraDimension4Tooltip;
        }
        set
        {
            if (_extraDimension4Tooltip != value)
            {
                _extraDimension4Tooltip = value;
                OnPropertyChanged();
            }
        }
    }

    public DimensionToolTip ExtraDimension5Tooltip
    {
        get
        {
            if (_extraDimension5Tooltip == null)
            {
                UpdateDimensionTooltips();
            }
            return _extraDimension5Tooltip;
        }
        set
        {
            if (_extraDimension5Tooltip != value)
            {
                _extraDimension5Tooltip = value;
                OnPropertyChanged();
            }
        }
    }

    /// <summary>
    /// Rebuilds every dimension tooltip from the current packages, products, child orders and
    /// sub-orders. The getters only rebuild while a field is still null, so this method must be
    /// called again after that data changes, or the tooltips keep showing the old figures.
    /// </summary>
    public void UpdateDimensionTooltips()
    {
        try
        {
            // In web mode nothing is computed and no tooltip is assigned, so the tooltip getters
            // return null there on every read.
            if (WebMode)
                return;

            // The order-level summaries come from the consignment child orders and from a
            // materialized list of the consolidated sub-orders. Each summary exposes one value per
            // dimension, and the calls below read those values.
            var childDetails = SummarizeDimensions(ConsignmentChildOrders);
            var subOrderDetails = SummarizeDimensions(SubOrdersConsolidation.ToList());

            // The product and package summaries flatten the lines of every child order and
            // sub-order. Here subProductsDetails holds the sub-orders' package summary and
            // subPackages holds their product summary, and each is passed in that role below.
            var childProducts = SummarizeProductDimensions(ConsignmentChildOrders.SelectMany(c => c.DeliveryProducts).ToList());
            var childPackages = SummarizePackageDimensions(ConsignmentChildOrders.SelectMany(c => c.Packages).ToList());
            var subProductsDetails = SummarizePackageDimensions(SubOrdersConsolidation.SelectMany(c => c.Packages).ToList());
            var subPackages = SummarizeProductDimensions(SubOrdersConsolidation.SelectMany(c => c.DeliveryProducts).ToList());

            // The delivery's own packages and products are summarized on their own, so each
            // tooltip receives them apart from the child and sub-order figures.
            var deliveryDetails = SummarizePackageDimensions(Packages.ToList());
            var deliveryProducts = SummarizeProductDimensions(DeliveryProducts.ToList());

            // Each tooltip takes a translated label, then eight summary values in a fixed order,
            // then the value stored on this delivery. The order is: child packages, child orders,
            // child products, sub-order packages, sub-orders, sub-order products, own packages,
            // own products.
            AmountTooltips = new DimensionToolTip(TerminologyProvider.GetTerminology("COMMON_Count"),
              childPackages.Packages, childDetails.Packages, childProducts.Packages, subProductsDetails.Packages,
              subOrderDetails.Packages, subPackages.Packages, deliveryDetails.Packages,
              deliveryProducts.Packages, DEL_Packages);

            // Weight, volume, area and load meter use the same nine-value layout, each with its
            // matching summary member and its stored DEL_ field in last place.
            WeightDimensionTooltip = new DimensionToolTip(TerminologyProvider.GetTerminology("COMMON_Weight"),
                childPackages.Weight, childDetails.Weight, childProducts.Weight, subProductsDetails.Weight,
                subOrderDetails.Weight, subPackages.Weight, deliveryDetails.Weight,
                deliveryProducts.Weight, DEL_Weight);

            VolumeDimensionTooltip = new DimensionToolTip(TerminologyProvider.GetTerminology("COMMON_Volume"),
              childPackages.Volume, childDetails.Volume, childProducts.Volume, subProductsDetails.Volume,
              subOrderDetails.Volume, subPackages.Volume, deliveryDetails.Volume,
              deliveryProducts.Volume, DEL_Volume);

            AreaDimensionTooltip = new DimensionToolTip(TerminologyProvider.GetTerminology("COMMON_Area"),
              childPackages.Area, childDetails.Area, childProducts.Area, subProductsDetails.Area,
              subOrderDetails.Area, subPackages.Area, deliveryDetails.Area,
              deliveryProducts.Area, DEL_Area);

            LoadMeterDimensionTooltip = new DimensionToolTip(TerminologyProvider.GetTerminology("COMMON_LoadMeter"),
               childPackages.LoadMeter, childDetails.LoadMeter, childProducts.LoadMeter, subProductsDetails.LoadMeter,
               subOrderDetails.LoadMeter, subPackages.LoadMeter, deliveryDetails.LoadMeter,
               deliveryProducts.LoadMeter, DEL_LoadMeter);

            // Length and the five extra dimensions pass null in the three product positions
            // (third, sixth and eighth), so product summaries feed only count, weight, volume,
            // area and load meter.
            LengthDimensionTooltip = new DimensionToolTip(TerminologyProvider.GetTerminology("COMMON_Length"),
               childPackages.Length, childDetails.Length, null, subProductsDetails.Length,
               subOrderDetails.Length, null, deliveryDetails.Length,
               null, DEL_Length);

            // The label of an extra dimension is the name configured on the office that the cache
            // returns for OFF_Id; that lookup is repeated for each of the five extra tooltips.
            ExtraDimension1Tooltip = new DimensionToolTip(_cache.Offices.GetSingle(OFF_Id).OFF_ExtraDimension1Name,
              childPackages.Extra1, childDetails.Extra1, null, subProductsDetails.Extra1,
              subOrderDetails.Extra1, null, deliveryDetails.Extra1,
              null, DEL_ExtraDimension1);

            ExtraDimension2Tooltip = new DimensionToolTip(_cache.Offices.GetSingle(OFF_Id).OFF_ExtraDimension2Name,
              childPackages.Extra2, childDetails.Extra2, null, subProductsDetails.Extra2,
              subOrderDetails.Extra2, null, deliveryDetails.Extra2,
              null, DEL_ExtraDimension2);

            ExtraDimension3Tooltip = new DimensionToolTip(_cache.Offices.GetSingle(OFF_Id).OFF_ExtraDimension3Name,
              childPackages.Extra3, childDetails.Extra3, null, subProductsDetails.Extra3,
              subOrderDetails.Extra3, null, deliveryDetails.Extra3,
              null, DEL_ExtraDimension3);

            ExtraDimension4Tooltip = new DimensionToolTip(_cache.Offices.GetSingle(OFF_Id).OFF_ExtraDimension4Name,
              childPackages.Extra4, childDetails.Extra4, null, subProductsDetails.Extra4,
              subOrderDetails.Extra4, null, deliveryDetails.Extra4,
              null, DEL_ExtraDimension4);

            ExtraDimension5Tooltip = new DimensionToolTip(_cache.Offices.GetSingle(OFF_Id).OFF_ExtraDimension5Name,
              childPackages.Extra5, childDetails.Extra5, null, subProductsDetails.Extra5,
              subOrderDetails.Extra5, null, deliveryDetails.Extra5,
              null, DEL_ExtraDimension5);
        }
        catch (Exception e)
        {
            // A failure stops the remaining assignments: tooltips assigned earlier keep their new
            // values and later ones keep what they held before. The exception is only logged, with
            // an empty message, and is not rethrown to the caller.
            _cyritiaLogger.LogError(e, "");
        }
    }

    /// <summary>
    /// Besides DataChanged, this setter also sets WeightDataChanged and PriceDataChanged, as do the
    /// other four extra dimensions. It does not refresh ExtraDimension1Tooltip, which keeps the
    /// value captured at its last build until UpdateDimensionTooltips runs again.
    /// </summary>
    public decimal? DEL_ExtraDimension1
    {
        get { return _model.DEL_ExtraDimension1; }
        set
        {
            if (_model.DEL_ExtraDimension1 != value)
            {
                _model.DEL_ExtraDimension1 = value;
                DataChanged = true;
                WeightDataChanged = true;
                PriceDataChanged = true;
                OnPropertyChanged();
            }
        }
    }


    public decimal? DEL_ExtraDimension2
    {
        get { return _model.DEL_ExtraDimension2; }
        set
        {
            if (_model.DEL_ExtraDimension2 != value)
            {
                _model.DEL_ExtraDimension2 = value;
                DataChanged = true;
                WeightDataChanged = true;
                PriceDataChanged = true;
                OnPropertyChanged();
            }
        }
    }


    public decimal? DEL_ExtraDimension3
    {
        get { return _model.DEL_ExtraDimension3; }
        set
        {
            if (_model.DEL_ExtraDimension3 != value)
            {
                _model.DEL_ExtraDimension3 = value;
                DataChanged = true;
                WeightDataChanged = true;
                PriceDataChanged = true;
                OnPropertyChanged();
            }
        }
    }


    public decimal? DEL_ExtraDimension4
    {
        get { return _model.DEL_ExtraDimension4; }
        set
        {
            if (_model.DEL_ExtraDimension4 != value)
            {
                _model.DEL_ExtraDimension4 = value;
                DataChanged = true;
                WeightDataChanged = true;
                PriceDataChanged = true;
                OnPropertyChanged();
            }
        }
    }


    public decimal? DEL_ExtraDimension5
    {
        get { return _model.DEL_ExtraDimension5; }
        set
        {
            if (_model.DEL_ExtraDimension5 != value)
            {
                _model.DEL_ExtraDimension5 = value;
                DataChanged = true;
                WeightDataChanged = true;
                PriceDataChanged = true;
                OnPropertyChanged();
            }
        }
    }

    

    /// <summary>
    /// Calculated extra dimensions set only DataChanged, not the weight or price flags. In web mode
    /// they also call OnPropertyChangedWeb after the regular notification.
    /// </summary>
    public decimal? DEL_CalculatedExtraDimension1
    {
        get { return _model.DEL_CalculatedExtraDimension1; }
        set
        {
            if (_model.DEL_CalculatedExtraDimension1 != value)
            {
                _model.DEL_CalculatedExtraDimension1 = value;
                DataChanged = true;
                OnPropertyChanged();
                if (WebMode) OnPropertyChangedWeb();
            }
        }
    }


    public decimal? DEL_CalculatedExtraDimension2
    {
        get { return _model.DEL_CalculatedExtraDimension2; }
        set
        {
            if (_model.DEL_CalculatedExtraDimension2 != value)
            {
                _model.DEL_CalculatedExtraDimension2 = value;
                DataChanged = true;
                OnPropertyChanged();
                if (WebMode) OnPropertyChangedWeb();
            }
        }
    }


    public decimal? DEL_CalculatedExtraDimension3
    {
        get { return _model.DEL_CalculatedExtraDimension3; }
        set
        {
            if (_model.DEL_CalculatedExtraDimension3 != value)
            {
                _model.DEL_CalculatedExtraDimension3 = value;
                DataChanged = true;
                OnPropertyChanged();
                if (WebMode) OnPropertyChangedWeb();
            }
        }
    }


    public decimal? DEL_CalculatedExtraDimension4
    {
        get { return _model.DEL_CalculatedExtraDimension4; }
        set
        {
            if (_model.DEL_CalculatedExtraDimension4 != value)
            {
                _model.DEL_CalculatedExtraDimension4 = value;
                DataChanged = true;
                OnPropertyChanged();
                if (WebMode) OnPropertyChangedWeb();
            }
        }
    }


    public decimal? DEL_CalculatedExtraDimension5
    {
        get { return _model.DEL_CalculatedExtraDimension5; }
        set
        {
            if (_model.DEL_CalculatedExtraDimension5 != value)
            {
                _model.DEL_CalculatedExtraDimension5 = value;
                DataChanged = true;
                OnPropertyChanged();
                if (WebMode) OnPropertyChangedWeb();
            }
        }
    }

    /// <summary>
    /// The per-dimension weight fields set only DataChanged, so changing them raises neither
    /// WeightDataChanged nor PriceDataChanged.
    /// </summary>
    public decimal? DEL_ExtraDimension1Weight
    {
        get { return _model.DEL_ExtraDimension1Weight; }
        set
        {
            if (_model.DEL_ExtraDimension1Weight != value)
            {
                _model.DEL_ExtraDimension1Weight = value;
                DataChanged = true;
                OnPropertyChanged();
            }
        }
    }


    public decimal? DEL_ExtraDimension2Weight
    {
        get { return _model.DEL_ExtraDimension2Weight; }
        set
        {
            if (_model.DEL_ExtraDimension2Weight != value)
            {
                _model.DEL_ExtraDimension2Weight = value;
                DataChanged = true;
                OnPropertyChanged();
            }
        }
    }


    public decimal? DEL_ExtraDimension3Weight
    {
        get { return _model.DEL_ExtraDimension3Weight; }
        set
        {
            if (_model.DEL_ExtraDimension3Weight != value)
            {
                _model.DEL_ExtraDimension3Weight = value;
                DataChanged = true;
                OnPropertyChanged();
            }
        }
    }


    public decimal? DEL_ExtraDimension4Weight
    {
        get { return _model.DEL_ExtraDimension4Weight; }
        set
        {
            if (_model.DEL_ExtraDimension4Weight != value)
            {
                _model.DEL_ExtraDimension4Weight = value;
                DataChanged = true;
                OnPropertyChanged();
            }
        }
    }


    public decimal? DEL_ExtraDimension5Weight
    {
        get { return _model.DEL_ExtraDimension5Weight; }
        set
        {
            if (_model.DEL_ExtraDimension5Weight != value)
            {
                _model.DEL_ExtraDimension5Weight = value;
                DataChanged = true;
                OnPropertyChanged();
            }
        }
    }

    #endregion
    #region 显示价格信息和拆分税的标志位

    /// <summary>
    /// Besides DataChanged, this setter also sets PriceDataChanged, whereas DEL_ShowPriceDetails
    /// below sets only DataChanged.
    /// </summary>
    public bool DEL_SplitTax
    {
        get => _model.DEL_SplitTax;
        set
        {
            if (_model.DEL_SplitTax != value)
            {
                _model.DEL_SplitTax = value;
                DataChanged = true;
                PriceDataChanged = true;
                OnPropertyChanged();
            }
        }
    }

    public bool DEL_ShowPriceDetails
    {
        get => _model.DEL_ShowPriceDetails;
        set
        {
            if (_model.DEL_ShowPriceDetails != value)
            {
                _model.DEL_ShowPriceDetails = value;
                DataChanged = true;
                OnPropertyChanged();
            }
        }
    }

    #endregion

    public bool DEL_ResetOrderDateOnFirstScan
    {
        get { return _model.DEL_ResetOrderDateOnFirstScan; }
        set
        {
            if (_model.DEL_ResetOrderDateOnFirstScan != value)
            {
                _model.DEL_ResetOrderDateOnFirstScan = value;
                // A change counts as manual only while _noManualChangeForValidOrderAndSimilarFlags
                // is false. Code that sets that field first can change this flag without
                // DEL_ResetOrderDateOnFirstScanManualChange becoming true, and this setter never
                // sets the manual-change flag back to false.
                if (!_noManualChangeForValidOrderAndSimilarFlags)
                    DEL_ResetOrderDateOnFirstScanManualChange = true;
                DataChanged = true;
                OnPropertyChanged();
            }
        }
    }


    /// <summary>
    /// The property is spelled Inscan while the model field is DEL_ConsolidateOnInScan. It follows
    /// the same manual-change rule as DEL_ResetOrderDateOnFirstScan:
    /// DEL_ConsolidateOnInscanManualChange is set unless
    /// _noManualChangeForValidOrderAndSimilarFlags is set.
    /// </summary>
    public bool DEL_ConsolidateOnInscan
    {
        get { return _model.DEL_ConsolidateOnInScan; }
        set
        {
            if (_model.DEL_ConsolidateOnInScan != value)
            {
                _model.DEL_ConsolidateOnInScan = value;
                if (!_noManualChangeForValidOrderAndSimilarFlags)
                    DEL_ConsolidateOnInscanManualChange = true;
                DataChanged = true;
                OnPropertyChanged();
            }
        }
    }
}
