/*
 * Wraps one shipment row of invoice report data and exposes its columns through pass-through
 * properties that read and write the wrapped model directly. On top of those it derives date and
 * time parts, hours:minutes text, price and discount totals, the cached region and summarized
 * accounting rows. The totals and accounting rows come from the owning Delivery's Header, so
 * Delivery must be assigned after construction and before they are read. Associate, called once
 * Delivery is set, fills AddServices from the delivery's add-services that point at this shipment.
 */
using NodaTime;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.ReportData.Invoices.Lists;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.ReportData.Invoices;

public class DeliveryShipment : IKeyProvider
{
    protected readonly IAccountingRowHelperFactory _invoicesAccountingRowHelperFactory;
    protected readonly ICache _cache;
    /// <summary>
    /// Backing store for every property in the model region; setters write straight into this
    /// object, so changes are visible to anything else holding it.
    /// </summary>
    protected readonly Model.ReportData.Invoices.DeliveryShipment _model;
    #region ### PROPERTIES ###
    #region Properties from model
    /// <summary>
    /// Each property below forwards get and set to the field of the same name on the model, with no
    /// conversion or validation.
    /// </summary>
    public int OFF_Id
    {
        get => _model.OFF_Id;
        set => _model.OFF_Id = value;
    }

    public int SHI_Id
    {
        get => _model.SHI_Id;
        set => _model.SHI_Id = value;
    }

    public int SHI_DEL_Id
    {
        get => _model.SHI_DEL_Id;
        set => _model.SHI_DEL_Id = value;
    }

    public int SHI_DEL_Id_Consignment
    {
        get => _model.SHI_DEL_Id_Consignment;
        set => _model.SHI_DEL_Id_Consignment = value;
    }

    public bool SHI_Trashed
    {
        get => _model.SHI_Trashed;
        set => _model.SHI_Trashed = value;
    }

    public decimal SHI_CalculatedDistanceKM
    {
        get => _model.SHI_CalculatedDistanceKM;
        set => _model.SHI_CalculatedDistanceKM = value;
    }

    public decimal SHI_CalculatedCustomerDistanceKM
    {
        get => _model.SHI_CalculatedCustomerDistanceKM;
        set => _model.SHI_CalculatedCustomerDistanceKM = value;
    }

    public decimal SHI_CustomerTimeMinutes
    {
        get => _model.SHI_CustomerTimeMinutes;
        set => _model.SHI_CustomerTimeMinutes = value;
    }

    /// <summary>
    /// Unlike the pickup and delivery window bounds below, the shipment date is nullable and is not
    /// used by any derived property here.
    /// </summary>
    public LocalDate? SHI_ShipmentDate
    {
        get => _model.SHI_ShipmentDate;
        set => _model.SHI_ShipmentDate = value;
    }

    public DateTime SHI_EarliestPickupDateTime
    {
        get => _model.SHI_EarliestPickupDateTime;
        set => _model.SHI_EarliestPickupDateTime = value;
    }

    public DateTime SHI_EarliestDeliveryDateTime
    {
        get => _model.SHI_EarliestDeliveryDateTime;
        set => _model.SHI_EarliestDeliveryDateTime = value;
    }

    public DateTime SHI_LatestPickupDateTime
    {
        get => _model.SHI_LatestPickupDateTime;
        set => _model.SHI_LatestPickupDateTime = value;
    }

    public DateTime SHI_LatestDeliveryDateTime
    {
        get => _model.SHI_LatestDeliveryDateTime;
        set => _model.SHI_LatestDeliveryDateTime = value;
    }

    /// <summary>
    /// The two log times are nullable and back HasLogPickupTime and HasLogDeliveryTime.
    /// </summary>
    public DateTime? SHI_LogPickupTime
    {
        get => _model.SHI_LogPickupTime;
        set => _model.SHI_LogPickupTime = value;
    }

    public DateTime? SHI_LogDeliveryTime
    {
        get => _model.SHI_LogDeliveryTime;
        set => _model.SHI_LogDeliveryTime = value;
    }

    public int SHI_REG_Id
    {
        get => _model.SHI_REG_Id;
        set => _model.SHI_REG_Id = value;
    }

    public decimal SHI_Income
    {
        get => _model.SHI_Income;
        set => _model.SHI_Income = value;
    }

    public decimal SHI_Cost
    {
        get => _model.SHI_Cost;
        set => _model.SHI_Cost = value;
    }

    public decimal? SHI_EmissionEstimate
    {
        get => _model.SHI_EmissionEstimate;
        set => _model.SHI_EmissionEstimate = value;
    }

    public decimal? SHI_CalculatedEmissionEstimate
    {
        get => _model.SHI_CalculatedEmissionEstimate;
        set => _model.SHI_CalculatedEmissionEstimate = value;
    }

    public string ADT_Name_From
    {
        get => _model.ADT_Name_From;
        set => _model.ADT_Name_From = value;
    }

    public string ADR_AddrLine1_From
    {
        get => _model.ADR_AddrLine1_From;
        set => _model.ADR_AddrLine1_From = value;
    }

    public string ADR_AddrLine2_From
    {
        get => _model.ADR_AddrLine2_From;
        set => _model.ADR_AddrLine2_From = value;
    }

    public string ADR_AddrLine3_From
    {
        get => _model.ADR_AddrLine3_From;
        set => _model.ADR_AddrLine3_From = value;
    }

    public string ADR_Street_From
    {
        get => _model.ADR_Street_From;
        set => _model.ADR_Street_From = value;
    }

    public string ADR_StreetNo_From
    {
        get => _model.ADR_StreetNo_From;
        set => _model.ADR_StreetNo_From = value;
    }

    public string ADR_ZipCode_From
    {
        get => _model.ADR_ZipCode_From;
        set => _model.ADR_ZipCode_From = value;
    }

    public string ADR_City_From
    {
        get => _model.ADR_City_From;
        set => _model.ADR_City_From = value;
    }

    public string ADR_CountryCode_From
    {
        get => _model.ADR_CountryCode_From;
        set => _model.ADR_CountryCode_From = value;
    }

    public string ADR_CountryName_From
    {
        get => _model.ADR_CountryName_From;
        set => _model.ADR_CountryName_From = value;
    }

    public string ADR_Info_From
    {
        get => _model.ADR_Info_From;
        set => _model.ADR_Info_From = value;
    }

    public bool ADR_CustomerVisible_From
    {
        get => _model.ADR_CustomerVisible_From;
        set => _model.ADR_CustomerVisible_From = value;
    }

    public string ADT_Name_To
    {
        get => _model.ADT_Name_To;
        set => _model.ADT_Name_To = value;
    }

    public string ADR_AddrLine1_To
    {
        get => _model.ADR_AddrLine1_To;
        set => _model.ADR_AddrLine1_To = value;
    }

    public string ADR_AddrLine2_To
    {
        get => _model.ADR_AddrLine2_To;
        set => _model.ADR_AddrLine2_To = value;
    }

    public string ADR_AddrLine3_To
    {
        get => _model.ADR_AddrLine3_To;
        set => _model.ADR_AddrLine3_To = value;
    }

    public string ADR_Street_To
    {
        get => _model.ADR_Street_To;
        set => _model.ADR_Street_To = value;
    }

    public string ADR_StreetNo_To
    {
        get => _model.ADR_StreetNo_To;
        set => _model.ADR_StreetNo_To = value;
    }

    public string ADR_ZipCode_To
    {
        get => _model.ADR_ZipCode_To;
        set => _model.ADR_ZipCode_To = value;
    }

    public string ADR_City_To
    {
        get => _model.ADR_City_To;
        set => _model.ADR_City_To = value;
    }

    public string ADR_CountryCode_To
    {
        get => _model.ADR_CountryCode_To;
        set => _model.ADR_CountryCode_To = value;
    }

    public string ADR_CountryName_To
    {
        get => _model.ADR_CountryName_To;
        set => _model.ADR_CountryName_To = value;
    }

    public string ADR_Info_To
    {
        get => _model.ADR_Info_To;
        set => _model.ADR_Info_To = value;
    }

    public bool ADR_CustomerVisible_To
    {
        get => _model.ADR_CustomerVisible_To;
        set => _model.ADR_CustomerVisible_To = value;
    }

    public string Resource
    {
        get => _model.Resource;
        set => _model.Resource = value;
    }

    public string ResourceName
    {
        get => _model.ResourceName;
        set => _model.ResourceName = value;
    }

    public string VHC_Number
    {
        get => _model.VHC_Number;
        set => _model.VHC_Number = value;
    }

    public string VHC_Name
    {
        get => _model.VHC_Name;
        set => _model.VHC_Name = value;
    }

    public string VHC_RegNo
    {
        get => _model.VHC_RegNo;
        set => _model.VHC_RegNo = value;
    }

    public string VHT_Name
    {
        get => _model.VHT_Name;
        set => _model.VHT_Name = value;
    }

    public string VHC_Number_Trailer
    {
        get => _model.VHC_Number_Trailer;
        set => _model.VHC_Number_Trailer = value;
    }

    public string VHC_Name_Trailer
    {
        get => _model.VHC_Name_Trailer;
        set => _model.VHC_Name_Trailer = value;
    }

    public string VHC_RegNo_Trailer
    {
        get => _model.VHC_RegNo_Trailer;
        set => _model.VHC_RegNo_Trailer = value;
    }

    public string VHT_Name_Trailer
    {
        get => _model.VHT_Name_Trailer;
        set => _model.VHT_Name_Trailer = value;
    }

    public string EMP_CallNo
    {
        get => _model.EMP_CallNo;
        set => _model.EMP_CallNo = value;
    }

    public string EMP_Name
    {
        get => _model.EMP_Name;
        set => _model.EMP_Name = value;
    }

    public string SCO_Code
    {
        get => _model.SCO_Code;
        set => _model.SCO_Code = value;
    }

    public string SCO_Name
    {
        get => _model.SCO_Name;
        set => _model.SCO_Name = value;
    }
    #endregion

    #region Calculated
    /// <summary>
    /// The plain pickup values are all taken from the latest pickup bound, not the earliest.
    /// </summary>
    public DateTime SHI_PickupDateTime => SHI_LatestPickupDateTime;

    public LocalDate SHI_PickupDate => SHI_LatestPickupDateTime.ToNodaLocalDate();

    public LocalTime? SHI_PickupTime => SHI_LatestPickupDateTime.ToNodaLocalTime();

    /// <summary>
    /// SHI_DeliveryDateTime uses the latest delivery bound, while SHI_DeliveryDate and
    /// SHI_DeliveryTime below use the earliest bound, so for a window running 08:00 to 16:00 the
    /// date-time reads 16:00 and the time reads 08:00.
    /// </summary>
    public DateTime SHI_DeliveryDateTime => SHI_LatestDeliveryDateTime;
    public LocalDate SHI_DeliveryDate => SHI_EarliestDeliveryDateTime.ToNodaLocalDate();
    public LocalTime SHI_DeliveryTime => SHI_EarliestDeliveryDateTime.ToNodaLocalTime();
    public LocalDate SHI_EarliestPickupDate => SHI_EarliestPickupDateTime.ToNodaLocalDate();
    public LocalTime SHI_EarliestPickupTime => SHI_EarliestPickupDateTime.ToNodaLocalTime();
    public LocalDate SHI_LatestPickupDate => SHI_LatestPickupDateTime.ToNodaLocalDate();
    public LocalTime SHI_LatestPickupTime => SHI_LatestPickupDateTime.ToNodaLocalTime();
    public LocalDate SHI_EarliestDeliveryDate => SHI_EarliestDeliveryDateTime.ToNodaLocalDate();
    public LocalTime SHI_EarliestDeliveryTime => SHI_EarliestDeliveryDateTime.ToNodaLocalTime();
    public LocalDate SHI_LatestDeliveryDate => SHI_LatestDeliveryDateTime.ToNodaLocalDate();
    public LocalTime SHI_LatestDeliveryTime => SHI_LatestDeliveryDateTime.ToNodaLocalTime();
    /// <summary>
    /// True when either the pickup or the delivery address is marked customer visible.
    /// </summary>
    public bool CustomerVisible => ADR_CustomerVisible_To || ADR_CustomerVisible_From;
    /// <summary>
    /// These four are constant true because the window date-times they relate to are non-nullable;
    /// only the log times can be missing.
    /// </summary>
    public bool HasPickupDate => true;
    public bool HasPickupTime => true;
    public bool HasDeliveryDate => true;
    public bool HasDeliveryTime => true;
    public bool HasLogPickupTime => SHI_LogPickupTime.HasValue;
    public bool HasLogDeliveryTime => SHI_LogDeliveryTime.HasValue;
    /// <summary>
    /// The plain totals pass true and drop add-service and extra-charge rows; the WithAddServices
    /// totals pass false and keep them.
    /// </summary>
    public decimal Price_Standard => GetPriceStandard(true);
    public decimal Price_Customer => GetPriceCustomer(true);
    public decimal PriceWithAddServices_Standard => GetPriceStandard(false);
    public decimal PriceWithAddServices_Customer => GetPriceCustomer(false);
    /// <summary>
    /// Sums PRI_Price_Standard over the header rows of this shipment's delivery, counting only
    /// prices that the header includes and that carry this shipment's id. Example: row A has prices
    /// 100 for this shipment and 50 for another, and row B has INR_PAS_Id 7 and a price of 20 for
    /// this shipment; passing true gives 100 and passing false gives 120. With no header the result
    /// is 0.
    /// </summary>
    private decimal GetPriceStandard(bool excludeAddService)
    {
        decimal val;
        val = 0;
        // Delivery itself is dereferenced here, so this throws if Delivery has not been assigned
        // yet.
        if (Delivery.Header != null)
        {
            foreach (var row in Delivery.Header.Rows)
            {
                // Only rows belonging to this shipment's delivery id are looked at; rows of other
                // deliveries in the same header are ignored.
                if (row.INR_DEL_Id == SHI_DEL_Id)
                {
                    // A row counts as an add-service when it has a nonzero INR_PAS_Id or is a
                    // customer extra charge; when excludeAddService is false the condition falls
                    // through and the row is summed like any other.
                    if (row.INR_PAS_Id != 0 || row.PIY_Id == PIY_PriceItemType.CustomerExtraCharge)
                    {
                        if (excludeAddService)
                        {
                            continue;
                        }
                    }
                    foreach (var price in row.Prices)
                    {
                        // One delivery row can hold prices for several shipments, so the
                        // PRI_SHI_Id match keeps only this shipment's share.
                        if (row.Header.CheckPriceObjectIncluded(price) && price.PRI_SHI_Id == SHI_Id)
                        {
                            val += price.PRI_Price_Standard;
                        }
                    }
                }
            }
        }
        return val;
    }
    /// <summary>
    /// Same walk and filters as GetPriceStandard, summing PRI_Price_Customer instead; the four
    /// price and discount helpers must be kept in step if the filtering changes.
    /// </summary>
    private decimal GetPriceCustomer(bool excludeAddService)
    {
        decimal val;
        val = 0;
        if (Delivery.Header != null)
        {
            foreach (var row in Delivery.Header.Rows)
            {
                if (row.INR_DEL_Id == SHI_DEL_Id)
                {
                    if (row.INR_PAS_Id != 0 || row.PIY_Id == PIY_PriceItemType.CustomerExtraCharge)
                    {
                        if (excludeAddService)
                        {
                            continue;
                        }
                    }
                    foreach (var price in row.Prices)
                    {
                        if (row.Header.CheckPriceObjectIncluded(price) && price.PRI_SHI_Id == SHI_Id)
                        {
                            val += price.PRI_Price_Customer;
                        }
                    }
                }
            }
        }
        return val;
    }
    public decimal Discount_Standard => GetDiscountStandard(true);
    public decimal Discount_Customer => GetDiscountCustomer(true);
    public decimal DiscountWithAddServices_Standard => GetDiscountStandard(false);
    public decimal DiscountWithAddServices_Customer => GetDiscountCustomer(false);
    /// <summary>
    /// Same row and price filtering as the price helpers, summing PRI_Discount_Standard.
    /// </summary>
    private decimal GetDiscountStandard(bool excludeAddService)
    {
        decimal val;
        val = 0;
        if (Delivery.Header != null)
        {
            foreach (var row in Delivery.Header.Rows)
            {
                if (row.INR_DEL_Id == SHI_DEL_Id)
                {
                    if (row.INR_PAS_Id != 0 || row.PIY_Id == PIY_PriceItemType.CustomerExtraCharge)
                    {
                        if (excludeAddService)
                        {
                            continue;
                        }
                    }
                    foreach (var price in row.Prices)
                    {
                        if (row.Header.CheckPriceObjectIncluded(price) && price.PRI_SHI_Id == SHI_Id)
                        {
                            val += price.PRI_Discount_Standard;
                        }
                    }
                }
            }
        }
        return val;
    }
    /// <summary>
    /// Same filtering again, summing PRI_Discount_Customer.
    /// </summary>
    private decimal GetDiscountCustomer(bool excludeAddService)
    {
        decimal val;
        val = 0;
        if (Delivery.Header != null)
        {
            foreach (var row in Delivery.Header.Rows)
            {
                if (row.INR_DEL_Id == SHI_DEL_Id)
                {
                    if (row.INR_PAS_Id != 0 || row.PIY_Id == PIY_PriceItemType.CustomerExtraCharge)
                    {
                        if (excludeAddService)
                        {
                            continue;
                        }
                    }
                    foreach (var price in row.Prices)
                    {
                        if (row.Header.CheckPriceObjectIncluded(price) && price.PRI_SHI_Id == SHI_Id)
                        {
                            val += price.PRI_Discount_Customer;
                        }
                    }
                }
            }
        }
        return val;
    }
    /// <summary>
    /// Formats the customer time in minutes as hours:minutes with a two-digit minute part, for
    /// example 125 gives "2:05" and 600 gives "10:00".
    /// </summary>
    public string SHI_CustomerTimeMinutesVC
    {
        get
        {
            decimal val;
            val = 0;
            val = Convert.ToDecimal(SHI_CustomerTimeMinutes);
            // A remainder below 10 needs the leading zero added by hand, so 65 minutes gives
            // "1:05" rather than "1:5".
            if (Convert.ToInt32(val % 60) < 10)
            {
                return Convert.ToString(Math.Floor((double)val / 60d)) + ":0" + Convert.ToString(Convert.ToInt32(val % 60));
            }
            else
            {
                return Convert.ToString(Math.Floor((double)val / 60d)) + ":" + Convert.ToString(Convert.ToInt32(val % 60));
            }
        }
    }

    /// <summary>
    /// Looks the region up in the cache by office id and region id on every read; the
    /// null-forgiving operator only silences the compiler and does not guard against a missing
    /// region.
    /// </summary>
    public Region Region => _cache.Regions.GetSingle(OFF_Id, SHI_REG_Id, true)!;
    #endregion
    #endregion
    #region ### ASSOCIATION ###
    /// <summary>
    /// Returns an empty list when the delivery has no header; otherwise it passes the header's
    /// sales ledger items to a summarizing helper with a filter that keeps only items whose
    /// SLI_SHI_Id is this shipment.
    /// </summary>
    public List<AccountingRow> GetAccounting()
    {
        if (Delivery.Header == null)
        {
            return [];
        }
        // A fresh helper is created from the factory on each call rather than kept on the
        // instance.
        var helper = _invoicesAccountingRowHelperFactory.Create();
        return helper.
            GetSummarizedAccountingRows(
                Delivery.Header.SalesLedgerTransactionItems,
                (s) =>
                {
                    return s.SLI_SHI_Id == SHI_Id;
                });
    }
    #endregion

    #region IKeyProvider
    /// <summary>
    /// Set once in the constructor from the office and shipment ids; init-only, so it can be
    /// replaced only in an object initializer.
    /// </summary>
    public Key Key { get; init; }
    #endregion

    /// <summary>
    /// Sets up the fields, creates the empty AddServices list bound to this shipment and builds the
    /// key; Delivery is left unset for the caller to assign.
    /// </summary>
    public DeliveryShipment(IAccountingRowHelperFactory invoicesAccountingRowHelperFactory, ICache cache, Model.ReportData.Invoices.DeliveryShipment model)
    {
        _invoicesAccountingRowHelperFactory = invoicesAccountingRowHelperFactory;
        _cache = cache;
        AddServices = new(this);

        _model = model;
        // Must come after _model is assigned, because OFF_Id and SHI_Id read from the model and
        // would throw on a null _model.
        Key = new(OFF_Id, SHI_Id);

    }
    #region Links to other objects
    /// <summary>
    /// Owning delivery, assigned by the caller after construction; price, discount, accounting and
    /// Associate all read it and throw while it is null.
    /// </summary>
    public Delivery Delivery;

    /// <summary>
    /// Filled only by Associate; it stays empty until that is called.
    /// </summary>
    public Lists.ShipmentAddServiceList AddServices;
    #endregion
    /// <summary>
    /// Adds each of the delivery's add-services whose PAS_SHI_Id matches this shipment to
    /// AddServices. It does not clear the list first, and it throws if Delivery has not been set.
    /// </summary>
    public void Associate()
    {
        foreach (var addservice in Delivery.AddServices)
        {
            if (addservice.PAS_SHI_Id == SHI_Id)
            {
                AddServices.Add(addservice);
            }
        }

    }
}
