/*
 * Presents one supplier bill price item, read from a model, together with the amounts it carries
 * in a bill. Amounts come from the attached Row when one is set. Without a Row they are summed
 * from price objects: either those in Header's rows for this item's delivery and id, or those
 * collected in ShipmentPrices, filtered in both cases by Header's fuel extra check. Each figure
 * exists in standard and customer columns, and the unsuffixed names return the customer one. The
 * fuel extra variants all pass the single Row to PriceHelper, and office-scoped lookups go through
 * the shared cache.
 */
using System.Collections.Generic;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model.ReportData.SupplierBills;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.ReportData.SupplierBills.Lists;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.ReportData.SupplierBills
{
    /// <summary>
    /// Payment of Invoice data from a supplier
    /// </summary>
    public class PriceItem : BillItem
    {
        protected readonly ICache _cache;
        /// <summary>
        /// Fully qualified because this class has the same name as the model type it wraps.
        /// </summary>
        protected readonly Model.ReportData.SupplierBills.PriceItem _model;

        /// <summary>
        /// Header supplies the rows scanned by the Absolute figures, the fuel extra filter applied
        /// to every summed price, and the master resource types used by ShipmentKey and
        /// ResourceKey.
        /// </summary>
        public override Header? Header { get; set; }
        public override Delivery? Delivery { get; set; }

        /// <summary>
        /// Row decides most amounts below. When it is set, the Absolute, ShipmentAdjusted and Total
        /// figures return its own totals and the fuel extra figures are computed from it alone;
        /// when it is null, those fuel extra figures are all 0.
        /// </summary>
        public Row? Row { get; set; }

        /// <summary>
        /// Price objects summed by the ShipmentAdjusted figures when Row is null; an entry counts
        /// only if Header's fuel extra check accepts it, and the first entry also supplies TaxCode.
        /// </summary>
        internal List<PriceObject> ShipmentPrices = new List<PriceObject>();

        public int PIT_Id => _model.PIT_Id;

        /// <summary>
        /// Reads and writes go straight to the model, as in POD.
        /// </summary>
        public override int OFF_Id
        {
            get => _model.OFF_Id;
            protected set => _model.OFF_Id = value;
        }


        internal override int ItemId => PIT_Id;


        public int PIT_DEL_Id => _model.PIT_DEL_Id;
        public int PIT_PCC_Id => _model.PIT_PCC_Id;
        public int? PIT_TAX_Id => _model.PIT_TAX_Id;
        public RPC_ResourcePriceCopyMode? PIT_RPC_Id => _model.PIT_RPC_Id;
        public int? PIT_PAG_Id => _model.PIT_PAG_Id;
        public int PIT_USR_Id => _model.PIT_USR_Id;
        public int? PIT_RPS_Id => _model.PIT_RPS_Id;
        public int? PIT_MAS_Id => _model.PIT_MAS_Id;
        public int? PIT_PRG_Id => _model.PIT_PRG_Id;
        public int? PIT_PCU_Id_Unit1 => _model.PIT_PCU_Id_Unit1;
        public int? PIT_PCU_Id_Unit2 => _model.PIT_PCU_Id_Unit2;
        public string? PIT_UnitName1 => _model.PIT_UnitName1;
        public string? PIT_UnitName2 => _model.PIT_UnitName2;
        public string? PIT_Descr => _model.PIT_Descr;
        public string? PIT_ExtraId1 => _model.PIT_ExtraId1;
        public string? PIT_ExtraId2 => _model.PIT_ExtraId2;
        public string? PIT_ExtraId3 => _model.PIT_ExtraId3;
        public string? PIT_ExtraId4 => _model.PIT_ExtraId4;
        public string? PIT_ExtraId5 => _model.PIT_ExtraId5;
        public string? PIT_ExtraId6 => _model.PIT_ExtraId6;
        public string? PIT_ExtraId7 => _model.PIT_ExtraId7;
        public string? PIT_ExtraId8 => _model.PIT_ExtraId8;
        public decimal? PIT_Quantity => _model.PIT_Quantity;
        public decimal? PIT_Unit1Quantity => _model.PIT_Unit1Quantity;
        public decimal? PIT_Unit2Quantity => _model.PIT_Unit2Quantity;
        public decimal? PIT_UnitPrice => _model.PIT_UnitPrice;
        public decimal? PIT_UnitPriceResource => _model.PIT_UnitPriceResource;
        public decimal? PIT_FixedPrice => _model.PIT_FixedPrice;
        public decimal? PIT_FixedPriceResource => _model.PIT_FixedPriceResource;
        public decimal PIT_DiscountFactor => _model.PIT_DiscountFactor;
        public decimal PIT_DiscountAmount => _model.PIT_DiscountAmount;
        public decimal PIT_KickBackFactor => _model.PIT_KickBackFactor;
        public decimal PIT_KickBackAmount => _model.PIT_KickBackAmount;
        public bool PIT_NoFuelExtra => _model.PIT_NoFuelExtra;
        public bool PIT_NoCurrencyExtra => _model.PIT_NoCurrencyExtra;
        public int PIT_CUR_Id => _model.PIT_CUR_Id;
        public string PCC_Code => _model.PCC_Code;
        public string PCC_Name => _model.PCC_Name;
        public string PRG_Name => _model.PRG_Name;
        public string PRG_Code => _model.PRG_Code;



        /// <summary>
        /// Set once _key holds a computed or assigned value, so the key is built at most once
        /// unless the setter replaces it.
        /// </summary>
        private bool _keyIsInitialized;
        private ShipmentKey _key;
        internal ShipmentKey ShipmentKey
        {
            get
            {
                // The key is taken from Row at first read and kept; changing Row later does not
                // change it.
                if (!_keyIsInitialized)
                {
                    if (Row != null)
                    {
                        // The resource office's master resource type comes from Header for the
                        // row's SBR_RCU_OFF_Id.
                        _key = new ShipmentKey(OFF_Id, Row.RCU_SHI_Id, Row.SBR_RCU_OFF_Id, Row.RCU_EMP_Id, Row.RCU_VHC_Id, Row.RCU_SCO_Id, Header.GetResourceOfficeMRT(Row.SBR_RCU_OFF_Id));
                    }
                    else
                    {
                        // Without a Row every id is 0 and the type is Employee.
                        _key = new ShipmentKey(0, 0, 0, 0, 0, 0, MRT_MasterResourceType.Employee);
                    }
                    _keyIsInitialized = true;
                }
                return _key;
            }
            // Assigning a key marks it initialized, so the getter never overwrites an assigned
            // key.
            set
            {
                _key = value;
                _keyIsInitialized = true;
            }
        }

        /// <summary>
        /// Key used to sort the resources (in report resource prices summary)
        /// </summary>
        public string ResourceKey
        {
            get
            {
                // Items without a Row get an empty key.
                if (Row == null) return string.Empty;

                // Header's master resource type picks the resource id: the vehicle id for vehicle
                // offices, the employee id otherwise; both use the row's own OFF_Id and RCU_SCO_Id
                // rather than this item's office.
                if (Header.OFF_MRT_Id == MRT_MasterResourceType.Vehicle)
                {
                    return Util.GetKeyFromId(Row.OFF_Id, Row.RCU_VHC_Id, Row.RCU_SCO_Id);
                }

                return Util.GetKeyFromId(Row.OFF_Id, Row.RCU_EMP_Id, Row.RCU_SCO_Id);
            }
        }

        /// <summary>
        /// Value of this price's share of the shipment, at face value
        /// </summary>
        public decimal AbsoluteResourceValue => AbsoluteResourceValueCustomer;


        /// <summary>
        /// With a Row this is its standard resource value. Otherwise it sums
        /// PRI_ResourceValue_Standard over every price in Header's rows for this item's delivery
        /// (RCU_DEL_Id equal to PIT_DEL_Id) whose PRI_PIT_Id is this item and that passes the fuel
        /// extra check; for example, matching prices of 40 and 60 in two rows give 100.
        /// </summary>
        public decimal AbsoluteResourceValueStandard
        {
            get
            {
                var value = default(decimal);

                // A Row short-circuits the scan, so the accumulator is only used when Row is null.
                if (Row != null)
                {
                    return Row.ResourceValue_Standard;
                }

                foreach (var r in Header.Rows)
                {
                    if (r.RCU_DEL_Id == PIT_DEL_Id)
                    {
                        foreach (var p in r.Prices)
                        {
                            // Both conditions must hold: a price of another item in the same
                            // delivery is skipped, and so is one the fuel extra check rejects.
                            if (Header.CheckFuelExtraPriceIncluded(p) && p.PRI_PIT_Id == PIT_Id)
                            {
                                value += p.PRI_ResourceValue_Standard;
                            }
                        }
                    }
                }

                return value;
            }
        }

        /// <summary>
        /// Customer counterpart of AbsoluteResourceValueStandard, with the same Row shortcut and
        /// filters but summing PRI_ResourceValue_Customer.
        /// </summary>
        public decimal AbsoluteResourceValueCustomer
        {
            get
            {
                var value = default(decimal);

                if (Row != null)
                {
                    return Row.ResourceValue_Customer;
                }

                foreach (var r in Header.Rows)
                {
                    if (r.RCU_DEL_Id == PIT_DEL_Id)
                    {
                        foreach (var p in r.Prices)
                        {
                            if (Header.CheckFuelExtraPriceIncluded(p) && p.PRI_PIT_Id == PIT_Id)
                            {
                                value += p.PRI_ResourceValue_Customer;
                            }
                        }
                    }
                }

                return value;
            }
        }


        /// <summary>
        /// Price of this price's share of the shipment, at face value
        /// </summary>
        public decimal AbsolutePrice => AbsolutePriceCustomer;


        /// <summary>
        /// Same lookup as AbsoluteResourceValueStandard, summing PRI_Price_Standard; with a Row it
        /// is Row.Price_Standard.
        /// </summary>
        public decimal AbsolutePriceStandard
        {
            get
            {
                var value = default(decimal);

                if (Row != null)
                {
                    return Row.Price_Standard;
                }

                foreach (var r in Header.Rows)
                {
                    if (r.RCU_DEL_Id == PIT_DEL_Id)
                    {
                        foreach (var p in r.Prices)
                        {
                            if (Header.CheckFuelExtraPriceIncluded(p) && p.PRI_PIT_Id == PIT_Id)
                            {
                                value += p.PRI_Price_Standard;
                            }
                        }
                    }
                }

                return value;
            }
        }

        /// <summary>
        /// Customer price version of the same scan, summing PRI_Price_Customer.
        /// </summary>
        public decimal AbsolutePriceCustomer
        {
            get
            {
                var value = default(decimal);

                if (Row != null)
                {
                    return Row.Price_Customer;
                }

                foreach (var r in Header.Rows)
                {
                    if (r.RCU_DEL_Id == PIT_DEL_Id)
                    {
                        foreach (var p in r.Prices)
                        {
                            if (Header.CheckFuelExtraPriceIncluded(p) && p.PRI_PIT_Id == PIT_Id)
                            {
                                value += p.PRI_Price_Customer;
                            }
                        }
                    }
                }

                return value;
            }
        }

        /// <summary>
        /// Share of the shipment represented by this price
        /// </summary>
        public decimal? AbsoluteShare => Row?.Share;

        /// <summary>
        /// Value of the shipment requested to be invoiced by the other office.
        /// Subsequently there is the option in accounting to adjust the value.
        /// </summary>
        public decimal ShipmentAdjustedResourceValue => ShipmentAdjustedResourceValueCustomer;


        /// <summary>
        /// With a Row this equals AbsoluteResourceValueStandard. Without one it sums ShipmentPrices
        /// rather than scanning Header, and it does not filter on PRI_PIT_Id, so every collected
        /// price that passes the fuel extra check counts; an empty list gives 0.
        /// </summary>
        public decimal ShipmentAdjustedResourceValueStandard
        {
            get
            {
                var value = default(decimal);

                if (Row != null)
                {
                    return Row.ResourceValue_Standard;
                }

                foreach (var p in ShipmentPrices)
                {
                    if (Header.CheckFuelExtraPriceIncluded(p))
                    {
                        value += p.PRI_ResourceValue_Standard;
                    }
                }

                return value;
            }
        }

        /// <summary>
        /// Customer counterpart of ShipmentAdjustedResourceValueStandard over the same
        /// ShipmentPrices.
        /// </summary>
        public decimal ShipmentAdjustedResourceValueCustomer
        {
            get
            {
                var value = default(decimal);

                if (Row != null)
                {
                    return Row.ResourceValue_Customer;
                }

                foreach (var p in ShipmentPrices)
                {
                    if (Header.CheckFuelExtraPriceIncluded(p))
                    {
                        value += p.PRI_ResourceValue_Customer;
                    }
                }

                return value;
            }
        }

        /// <summary>
        /// Price of the shipment requested to be invoiced by the other office.
        /// Subsequently there is the option in accounting to adjust the value.
        /// </summary>
        public decimal ShipmentAdjustedPrice => ShipmentAdjustedPriceCustomer;


        /// <summary>
        /// Sums PRI_Price_Standard over ShipmentPrices when no Row is set.
        /// </summary>
        public decimal ShipmentAdjustedPriceStandard
        {
            get
            {
                var value = default(decimal);

                if (Row != null)
                {
                    return Row.Price_Standard;
                }

                foreach (var p in ShipmentPrices)
                {
                    if (Header.CheckFuelExtraPriceIncluded(p))
                    {
                        value += p.PRI_Price_Standard;
                    }
                }

                return value;
            }
        }

        /// <summary>
        /// Customer price over the same ShipmentPrices; this is what TotalPrice and
        /// ShipmentAdjustedPrice return.
        /// </summary>
        public decimal ShipmentAdjustedPriceCustomer
        {
            get
            {
                var value = default(decimal);

                if (Row != null)
                {
                    return Row.Price_Customer;
                }

                foreach (var p in ShipmentPrices)
                {
                    if (Header.CheckFuelExtraPriceIncluded(p))
                    {
                        value += p.PRI_Price_Customer;
                    }
                }

                return value;
            }
        }

        /// <summary>
        /// Share of the shipment represented by this price
        /// </summary>
        public decimal? ShipmentAdjustedShare
        {
            get
            {
                // Uses the standard figures only. Example: a price of 120 over a value of 100
                // gives 1.2; a zero value gives null instead of a division error.
                if (ShipmentAdjustedResourceValueStandard != decimal.Zero)
                {
                    return ShipmentAdjustedPriceStandard / ShipmentAdjustedResourceValueStandard;
                }

                return null;
            }
        }

        /// <summary>
        /// Total of either shipment-adjusted or absolute value,
        /// decided in Delivery (by reducing absolute value of all prices so they add up to that shown in Row)
        /// Use this unless you're sure you need to differentiate.
        /// </summary>
        public decimal TotalResourceValue => TotalResourceValueCustomer;

        /// <summary>
        /// Total of either shipment-adjusted or absolute price,
        /// decided in Delivery (by reducing absolute price of all prices so they add up to that shown in Row)
        /// Use this unless you're sure you need to differentiate.
        /// </summary>
        public decimal TotalPrice => TotalPriceCustomer;

        /// <summary>
        /// Share of either shipment-adjusted or absolute value/price
        /// decided in Delivery (by reducing absolute share of all prices so they add up to that shown in Row)
        /// Use this unless you're sure you need to differentiate.
        /// </summary>
        public decimal? TotalShare => ShipmentAdjustedShare;

        /// <summary>
        /// The Total figures are plain aliases of the ShipmentAdjusted ones, so any change there
        /// changes every Total.
        /// </summary>
        public decimal TotalResourceValueStandard => ShipmentAdjustedResourceValueStandard;

        public decimal TotalPriceStandard => ShipmentAdjustedPriceStandard;

        public decimal TotalResourceValueCustomer => ShipmentAdjustedResourceValueCustomer;

        public decimal TotalPriceCustomer => ShipmentAdjustedPriceCustomer;

        /// <summary>
        /// Only possibility for this in SupplierBills is VAT number which
        /// can then have two countriests represented here.
        /// </summary>
        public string? TaxCode
        {
            get
            {
                // Row's tax code wins. Otherwise the first ShipmentPrices entry's TAX_Code is
                // returned, and with no entries the result is an empty string, not null.
                if (Row != null)
                {
                    return Row.TaxCode;
                }

                foreach (var p in ShipmentPrices)
                {
                    return p.TAX_Code;
                }

                return "";
            }
        }



        /// <summary>
        /// The unsuffixed fuel extra figures return the customer version.
        /// </summary>
        public decimal Price_WithFuelExtra => Price_WithFuelExtra_Customer;


        /// <summary>
        /// Every fuel extra figure below calls GetPrice with a figure, a fuel extra mode and
        /// whether to use customer columns; PriceHelper.GetPrice derives each combination.
        /// </summary>
        public decimal Price_WithFuelExtra_Standard => GetPrice(PriceHelper.PriceTypes.Price, PriceHelper.FuelExtraOptions.WithFuelExtra, false);


        public decimal Price_WithFuelExtra_Customer => GetPrice(PriceHelper.PriceTypes.Price, PriceHelper.FuelExtraOptions.WithFuelExtra, true);


        public decimal ResourceValue_WithFuelExtra => ResourceValue_WithFuelExtra_Customer;


        public decimal ResourceValue_WithFuelExtra_Standard => GetPrice(PriceHelper.PriceTypes.ResourceValue, PriceHelper.FuelExtraOptions.WithFuelExtra, false);


        public decimal ResourceValue_WithFuelExtra_Customer => GetPrice(PriceHelper.PriceTypes.ResourceValue, PriceHelper.FuelExtraOptions.WithFuelExtra, true);


        public decimal Diff_WithFuelExtra => Diff_WithFuelExtra_Customer;


        /// <summary>
        /// Invoiced amount minus resource value for the row; for example, 105 invoiced against 100
        /// gives 5.
        /// </summary>
        public decimal Diff_WithFuelExtra_Standard => GetPrice(PriceHelper.PriceTypes.Diff, PriceHelper.FuelExtraOptions.WithFuelExtra, false);


        public decimal Diff_WithFuelExtra_Customer => GetPrice(PriceHelper.PriceTypes.Diff, PriceHelper.FuelExtraOptions.WithFuelExtra, true);


        public decimal InvoicedPrice_WithFuelExtra => InvoicedPrice_WithFuelExtra_Customer;


        public decimal InvoicedPrice_WithFuelExtra_Standard => GetPrice(PriceHelper.PriceTypes.InvoicedPrice, PriceHelper.FuelExtraOptions.WithFuelExtra, false);


        public decimal InvoicedPrice_WithFuelExtra_Customer => GetPrice(PriceHelper.PriceTypes.InvoicedPrice, PriceHelper.FuelExtraOptions.WithFuelExtra, true);


        public decimal Commission_WithFuelExtra => Commission_WithFuelExtra_Customer;


        /// <summary>
        /// Price minus resource value, with fuel extra included in both.
        /// </summary>
        public decimal Commission_WithFuelExtra_Standard => GetPrice(PriceHelper.PriceTypes.Commission, PriceHelper.FuelExtraOptions.WithFuelExtra, false);


        public decimal Commission_WithFuelExtra_Customer => GetPrice(PriceHelper.PriceTypes.Commission, PriceHelper.FuelExtraOptions.WithFuelExtra, true);


        // These don't have a separate standard and customer version as we have chosen to only offer these
        // items in the standard options when generating bills and doing accounting
        public decimal SharePriceInvoicedPrice_WithFuelExtra => GetPrice(PriceHelper.PriceTypes.SharePriceInvoicedPrice, PriceHelper.FuelExtraOptions.WithFuelExtra, false);


        /// <summary>
        /// Ratio of price to resource value from the standard columns, 0 when the value is 0.
        /// </summary>
        public decimal SharePriceResourceValue_WithFuelExtra => GetPrice(PriceHelper.PriceTypes.SharePriceResourceValue, PriceHelper.FuelExtraOptions.WithFuelExtra, false);


        /// <summary>
        /// Commission divided by value, from the standard columns; 0 for a zero value.
        /// </summary>
        public decimal ShareCommissionResourceValue_WithFuelExtra => GetPrice(PriceHelper.PriceTypes.ShareCommissionResourceValue, PriceHelper.FuelExtraOptions.WithFuelExtra, false);


        public decimal Price_WithoutFuelExtra => Price_WithoutFuelExtra_Customer;


        /// <summary>
        /// Price with the fuel extra removed, read from the row's PriceExcludingFuelExtra_Standard.
        /// </summary>
        public decimal Price_WithoutFuelExtra_Standard => GetPrice(PriceHelper.PriceTypes.Price, PriceHelper.FuelExtraOptions.WithoutFuelExtra, false);


        public decimal Price_WithoutFuelExtra_Customer => GetPrice(PriceHelper.PriceTypes.Price, PriceHelper.FuelExtraOptions.WithoutFuelExtra, true);


        public decimal ResourceValue_WithoutFuelExtra => ResourceValue_WithoutFuelExtra_Customer;


        public decimal ResourceValue_WithoutFuelExtra_Standard => GetPrice(PriceHelper.PriceTypes.ResourceValue, PriceHelper.FuelExtraOptions.WithoutFuelExtra, false);


        public decimal ResourceValue_WithoutFuelExtra_Customer => GetPrice(PriceHelper.PriceTypes.ResourceValue, PriceHelper.FuelExtraOptions.WithoutFuelExtra, true);


        public decimal Diff_WithoutFuelExtra => Diff_WithoutFuelExtra_Customer;


        /// <summary>
        /// Compares the full invoiced amount with the value excluding fuel extra.
        /// </summary>
        public decimal Diff_WithoutFuelExtra_Standard => GetPrice(PriceHelper.PriceTypes.Diff, PriceHelper.FuelExtraOptions.WithoutFuelExtra, false);


        public decimal Diff_WithoutFuelExtra_Customer => GetPrice(PriceHelper.PriceTypes.Diff, PriceHelper.FuelExtraOptions.WithoutFuelExtra, true);


        public decimal InvoicedPrice_WithoutFuelExtra => InvoicedPrice_WithoutFuelExtra_Customer;


        /// <summary>
        /// The WithoutFuelExtra mode sums the same SBR_InvoicedAmount column as WithFuelExtra, so
        /// both give the same result.
        /// </summary>
        public decimal InvoicedPrice_WithoutFuelExtra_Standard => GetPrice(PriceHelper.PriceTypes.InvoicedPrice, PriceHelper.FuelExtraOptions.WithoutFuelExtra, false);


        public decimal InvoicedPrice_WithoutFuelExtra_Customer => GetPrice(PriceHelper.PriceTypes.InvoicedPrice, PriceHelper.FuelExtraOptions.WithoutFuelExtra, true);


        public decimal Commission_WithoutFuelExtra => Commission_WithoutFuelExtra_Customer;


        public decimal Commission_WithoutFuelExtra_Standard => GetPrice(PriceHelper.PriceTypes.Commission, PriceHelper.FuelExtraOptions.WithoutFuelExtra, false);


        public decimal Commission_WithoutFuelExtra_Customer => GetPrice(PriceHelper.PriceTypes.Commission, PriceHelper.FuelExtraOptions.WithoutFuelExtra, true);


        // These don't have a separate standard and customer version as we have chosen to only offer these
        // items in the standard options when generating bills and doing accounting
        public decimal SharePriceInvoicedPrice_WithoutFuelExtra => GetPrice(PriceHelper.PriceTypes.SharePriceInvoicedPrice, PriceHelper.FuelExtraOptions.WithoutFuelExtra, false);


        public decimal SharePriceResourceValue_WithoutFuelExtra => GetPrice(PriceHelper.PriceTypes.SharePriceResourceValue, PriceHelper.FuelExtraOptions.WithoutFuelExtra, false);


        public decimal ShareCommissionResourceValue_WithoutFuelExtra => GetPrice(PriceHelper.PriceTypes.ShareCommissionResourceValue, PriceHelper.FuelExtraOptions.WithoutFuelExtra, false);


        public decimal Price_FuelExtraOnly => Price_FuelExtraOnly_Customer;


        /// <summary>
        /// Only the fuel extra in the price, taken from the row's FuelExtraStandard field rather
        /// than from a difference.
        /// </summary>
        public decimal Price_FuelExtraOnly_Standard => GetPrice(PriceHelper.PriceTypes.Price, PriceHelper.FuelExtraOptions.FuelExtraOnly, false);


        public decimal Price_FuelExtraOnly_Customer => GetPrice(PriceHelper.PriceTypes.Price, PriceHelper.FuelExtraOptions.FuelExtraOnly, true);


        public decimal ResourceValue_FuelExtraOnly => ResourceValue_FuelExtraOnly_Customer;


        /// <summary>
        /// Fuel extra in the resource value, computed as ResourceValue_Standard minus
        /// ResourceValueExcludingFuelExtra_Standard.
        /// </summary>
        public decimal ResourceValue_FuelExtraOnly_Standard => GetPrice(PriceHelper.PriceTypes.ResourceValue, PriceHelper.FuelExtraOptions.FuelExtraOnly, false);


        public decimal ResourceValue_FuelExtraOnly_Customer => GetPrice(PriceHelper.PriceTypes.ResourceValue, PriceHelper.FuelExtraOptions.FuelExtraOnly, true);


        public decimal Diff_FuelExtraOnly => Diff_FuelExtraOnly_Customer;


        /// <summary>
        /// Because invoiced is 0 in this mode, the result is minus the fuel extra in the value; for
        /// example, a value fuel extra of 8 gives -8.
        /// </summary>
        public decimal Diff_FuelExtraOnly_Standard => GetPrice(PriceHelper.PriceTypes.Diff, PriceHelper.FuelExtraOptions.FuelExtraOnly, false);


        public decimal Diff_FuelExtraOnly_Customer => GetPrice(PriceHelper.PriceTypes.Diff, PriceHelper.FuelExtraOptions.FuelExtraOnly, true);


        /// <summary>
        /// Always 0, because FuelExtraOnly adds nothing to the invoiced total; it has no customer
        /// variant.
        /// </summary>
        public decimal InvoicedPrice_FuelExtraOnly => GetPrice(PriceHelper.PriceTypes.InvoicedPrice, PriceHelper.FuelExtraOptions.FuelExtraOnly, false);

        public decimal Commission_FuelExtraOnly => Commission_FuelExtraOnly_Customer;


        /// <summary>
        /// Fuel extra in the price minus fuel extra in the value, for example 10 - 8 = 2.
        /// </summary>
        public decimal Commission_FuelExtraOnly_Standard => GetPrice(PriceHelper.PriceTypes.Commission, PriceHelper.FuelExtraOptions.FuelExtraOnly, false);


        public decimal Commission_FuelExtraOnly_Customer => GetPrice(PriceHelper.PriceTypes.Commission, PriceHelper.FuelExtraOptions.FuelExtraOnly, true);


        // These don't have a separate standard and customer version as we have chosen to only offer these
        // items in the standard options when generating bills and doing accounting
        public decimal SharePriceInvoicedPrice_FuelExtraOnly => GetPrice(PriceHelper.PriceTypes.SharePriceInvoicedPrice, PriceHelper.FuelExtraOptions.FuelExtraOnly, false);


        /// <summary>
        /// Ratio of the price's fuel extra to the value's fuel extra; the invoiced ratio just above
        /// is always 0 because its divisor is 0.
        /// </summary>
        public decimal SharePriceResourceValue_FuelExtraOnly => GetPrice(PriceHelper.PriceTypes.SharePriceResourceValue, PriceHelper.FuelExtraOptions.FuelExtraOnly, false);


        public decimal ShareCommissionResourceValue_FuelExtraOnly => GetPrice(PriceHelper.PriceTypes.ShareCommissionResourceValue, PriceHelper.FuelExtraOptions.FuelExtraOnly, false);


        /// <summary>
        /// Wraps Row in a one-element list for PriceHelper. A null Row is skipped there, so every
        /// figure from this method is 0 when Row is not set.
        /// </summary>
        public decimal GetPrice(PriceHelper.PriceTypes priceType, PriceHelper.FuelExtraOptions fuelExtra, bool customerPrice)
        {
            var rows = new List<Row>();
            rows.Add(Row);

            return PriceHelper.GetPrice(rows, priceType, fuelExtra, customerPrice);
        }


        /// <summary>
        /// Resolved from the cache on each read using this item's office; nothing is stored.
        /// </summary>
        public PriceCollectionCalculation PriceCollectionCalculation => _cache.PriceCollectionCalculations.GetSingle(OFF_Id, PIT_PCC_Id, true);
        /// <summary>
        /// A missing site or group id is looked up as 0.
        /// </summary>
        public MaterialSite MaterialSite => _cache.MaterialSites.GetSingle(OFF_Id, PIT_MAS_Id ?? 0, true);
        public ProductGroup ProductGroup => _cache.ProductGroups.GetSingle(OFF_Id, PIT_PRG_Id ?? 0, true);

        /// <summary>
        /// Only stores the cache and model. Row, Header and Delivery start null and ShipmentPrices
        /// starts empty, so until Row is set the fuel extra figures are 0.
        /// </summary>
        public PriceItem(ICache cache, Model.ReportData.SupplierBills.PriceItem model)
        {
            _cache = cache;
            _model = model;
        }
    }
}
