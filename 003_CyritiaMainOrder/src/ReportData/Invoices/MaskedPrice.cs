/*
 * Sums one chosen price column over the prices of an invoice header's rows, keeping only the
 * prices whose type and price mode fall inside a bit mask. The constructor fixes the column to
 * sum, the header and a set of optional id filters. The indexer takes the mask and walks every row
 * and every price on each read. CheckInvoiceRowIncluded rejects whole rows by their ids, and
 * CheckPriceMatchesMask turns a price's type and mode into bits and tests them against the mask.
 * The total is never stored, so each read reflects the header's current rows.
 */
#nullable enable
using Cyritia.Main.Common;
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Order.ReportData.Invoices;

public class MaskedPrice
{
    /// <summary>
    /// Values for price part mask.
    /// </summary>
    public enum IncludedPriceParts
    {
        /// <summary>
        /// Each member is a distinct power of two, so members can be OR-ed into one int mask. The
        /// PPT_ members (1 to 512, 32768 and 1073741824) are matched against a price's type, and
        /// all other members against its price mode. The highest value, 1073741824, is 2^30, so all
        /// 31 bits together equal int.MaxValue (2147483647), a mask that accepts every mapped type
        /// and mode.
        /// </summary>
        PPT_Address = 1,
        PPT_Shipment = 2,
        PPT_Delivery = 4,
        PPT_Terminal = 8,
        PPT_FuelExtra = 16,
        PPT_AddService = 32,
        PPT_Expense = 64,
        PPT_DirectExpense = 128,
        PPT_DeliveryOption = 256,
        PPT_Correction = 512,

        PMO_Zone = 1024,
        PMO_Fixed = 2048,
        PMO_Kilometer = 4096,
        PMO_Manual = 8192,
        PMO_Trash = 16384,

        PPT_CorrectionFuelExtra = 32768,
        PMO_Miss = 65536,
        PMO_Product = 131072,
        PMO_Time = 262144,
        PMO_KmKg = 524288,
        PMO_Specific = 1048576,
        PMO_ZoneWeight = 2097152,
        PMO_Discount = 4194304,
        PMO_RuralDistrict = 8388608,
        PMO_RuralDistrictWeight = 16777216,
        PMO_ZoneProduct = 33554432,
        PMO_Charity = 67108864,
        PMO_FixedTariff = 134217728,
        PMO_TariffWeight = 268435456,
        PMO_Matrix = 536870912,
        PPT_PriceItem = 1073741824,
    }

    /// <summary>
    /// Indexes for price column to use.
    /// </summary>
    public enum UsePriceValue
    {
        /// <summary>
        /// The members take the implicit values 0 to 7, and the indexer's switch has a case for
        /// each one. Any other integer cast to this type matches no case and leaves the sum at 0.
        /// </summary>
        PRI_Price_Standard,
        PRI_Price_Customer,
        PRI_Tax_Standard,
        PRI_Tax_Customer,
        PRI_PriceTaxIncluded_Standard,
        PRI_PriceTaxIncluded_Customer,
        PRI_Discount_Standard,
        PRI_Discount_Customer,
    }

    /// <summary>
    /// Selects which PriceObject column, or for the tax-included values which pair of columns, the
    /// indexer adds up.
    /// </summary>
    private readonly UsePriceValue _usePriceValue;
    private readonly Header _header;
    /// <summary>
    /// These are row filters. A null id turns that check off. A set id must equal the matching INR_
    /// value of the row, or none of that row's prices count.
    /// </summary>
    private readonly int? _INR_Id;
    private readonly int? _DEL_Id;
    private readonly int? _PAS_Id;
    private readonly int? _PEX_Id;
    private readonly int? _DEX_Id;
    private readonly int? _DCO_Id;
    /// <summary>
    /// Unlike the other ids, this one is checked on each price of a row, not on the row.
    /// </summary>
    private readonly int? _DPR_Id;

    /// <summary>
    /// Every filter is optional, so MaskedPrice(v, header) sums over all rows. All fields are
    /// readonly, so one instance can be read with many different masks through the indexer.
    /// </summary>
    public MaskedPrice(UsePriceValue v, Header header, int? INR_Id = null, int? DEL_Id = null, int? PAS_Id = null, int? PEX_Id = null, int? DEX_Id = null, int? DCO_Id = null, int? DPR_Id = null)
    {
        _usePriceValue = v;
        _header = header;
        _INR_Id = INR_Id;
        _DEL_Id = DEL_Id;
        _PAS_Id = PAS_Id;
        _PEX_Id = PEX_Id;
        _DEX_Id = DEX_Id;
        _DCO_Id = DCO_Id;
        _DPR_Id = DPR_Id;
    }

    /// <summary>
    /// A price is added only if three things hold: its row passes CheckInvoiceRowIncluded, its type
    /// and mode bits all lie inside the mask, and, when _DPR_Id is set, its PRI_DPR_Id equals that
    /// id. With no rows, no prices or no match, the result is 0.
    /// </summary>
    public decimal this[int includedPriceParts]
    {
        get
        {
            decimal res = 0;

            foreach (Row inr in _header.Rows)
            {
                if (CheckInvoiceRowIncluded(inr))
                    foreach (PriceObject pri in inr.Prices)
                        if (CheckPriceMatchesMask(pri, includedPriceParts) && (_DPR_Id == null || pri.PRI_DPR_Id == _DPR_Id.Value))
                            switch (_usePriceValue)
                            {
                                case UsePriceValue.PRI_Price_Customer:
                                    res += pri.PRI_Price_Customer;
                                    break;
                                case UsePriceValue.PRI_Price_Standard:
                                    res += pri.PRI_Price_Standard;
                                    break;
                                case UsePriceValue.PRI_Tax_Customer:
                                    res += pri.PRI_Tax_Customer;
                                    break;
                                case UsePriceValue.PRI_Tax_Standard:
                                    res += pri.PRI_Tax_Standard;
                                    break;
                                // Only the tax-included cases add two columns. For example, a
                                // customer price of 100 with a customer tax of 25 adds 125 here,
                                // while PRI_Price_Customer alone would add 100.
                                case UsePriceValue.PRI_PriceTaxIncluded_Customer:
                                    res += pri.PRI_Price_Customer;
                                    res += pri.PRI_Tax_Customer;
                                    break;
                                case UsePriceValue.PRI_PriceTaxIncluded_Standard:
                                    res += pri.PRI_Price_Standard;
                                    res += pri.PRI_Tax_Standard;
                                    break;
                                case UsePriceValue.PRI_Discount_Customer:
                                    res += pri.PRI_Discount_Customer;
                                    break;
                                case UsePriceValue.PRI_Discount_Standard:
                                    res += pri.PRI_Discount_Standard;
                                    break;
                            }
            }

            return res;
        }
    }

    /// <summary>
    /// Accepts a price only if every bit of its type-and-mode set is in the mask; extra mask bits
    /// do no harm. For example, a Shipment price in Zone mode gives 2 + 1024 = 1026. Mask 1026 or
    /// int.MaxValue matches, but mask 2 alone does not, because bit 1024 is missing. A mask
    /// therefore needs both the type bit and the mode bit.
    /// </summary>
    static bool CheckPriceMatchesMask(PriceObject pri, int mask)
    {
        // Each switch adds at most one bit, and the type bits never overlap the mode bits, so +=
        // here gives the same result as a bitwise OR.
        var priceParts = 0;

        switch (pri.PRI_PPT_Id)
        {
            case PPT_PricePriceType.Address:
                priceParts += (int)IncludedPriceParts.PPT_Address;
                break;
            case PPT_PricePriceType.Corrections:
                priceParts += (int)IncludedPriceParts.PPT_Correction;
                break;
            case PPT_PricePriceType.Delivery:
                priceParts += (int)IncludedPriceParts.PPT_Delivery;
                break;
            case PPT_PricePriceType.DeliveryOption:
                priceParts += (int)IncludedPriceParts.PPT_DeliveryOption;
                break;
            case PPT_PricePriceType.Expense:
                priceParts += (int)IncludedPriceParts.PPT_Expense;
                break;
            case PPT_PricePriceType.DirectExpense:
                priceParts += (int)IncludedPriceParts.PPT_DirectExpense;
                break;
            case PPT_PricePriceType.PPT_ExtraService:
                priceParts += (int)IncludedPriceParts.PPT_AddService;
                break;
            case PPT_PricePriceType.FuelExtra:
                priceParts += (int)IncludedPriceParts.PPT_FuelExtra;
                break;
            case PPT_PricePriceType.CorrectionFuelExtra:
                priceParts += (int)IncludedPriceParts.PPT_CorrectionFuelExtra;
                break;
            case PPT_PricePriceType.PriceItem:
                priceParts += (int)IncludedPriceParts.PPT_PriceItem;
                break;
            case PPT_PricePriceType.Shipment:
                priceParts += (int)IncludedPriceParts.PPT_Shipment;
                break;
            case PPT_PricePriceType.PPT_Terminal:
                priceParts += (int)IncludedPriceParts.PPT_Terminal;
                break;
        }

        // A type or mode without a case adds no bit. A price whose type and mode both miss every
        // case gets 0, which passes the test for any mask, even 0.
        switch (pri.PRI_PMO_Id)
        {
            case PMO_PriceMode.Charity:
                priceParts += (int)IncludedPriceParts.PMO_Charity;
                break;
            case PMO_PriceMode.Discount:
                priceParts += (int)IncludedPriceParts.PMO_Discount;
                break;
            case PMO_PriceMode.PMO_FixedTariff:
                priceParts += (int)IncludedPriceParts.PMO_FixedTariff;
                break;
            case PMO_PriceMode.Fixed:
                priceParts += (int)IncludedPriceParts.PMO_Fixed;
                break;
            case PMO_PriceMode.PMO_Kilometer:
                priceParts += (int)IncludedPriceParts.PMO_Kilometer;
                break;
            case PMO_PriceMode.PMO_KilometerKilogram:
                priceParts += (int)IncludedPriceParts.PMO_KmKg;
                break;
            case PMO_PriceMode.Manual:
                priceParts += (int)IncludedPriceParts.PMO_Manual;
                break;
            case PMO_PriceMode.PMO_Matrix:
                priceParts += (int)IncludedPriceParts.PMO_Matrix;
                break;
            case PMO_PriceMode.PMO_Miss:
                priceParts += (int)IncludedPriceParts.PMO_Miss;
                break;
            case PMO_PriceMode.PMO_Product:
                priceParts += (int)IncludedPriceParts.PMO_Product;
                break;
            case PMO_PriceMode.RuralDistrict:
                priceParts += (int)IncludedPriceParts.PMO_RuralDistrict;
                break;
            case PMO_PriceMode.RuralDistrictWeight:
                priceParts += (int)IncludedPriceParts.PMO_RuralDistrictWeight;
                break;
            case PMO_PriceMode.Specific:
                priceParts += (int)IncludedPriceParts.PMO_Specific;
                break;
            case PMO_PriceMode.PMO_Time:
                priceParts += (int)IncludedPriceParts.PMO_Time;
                break;
            case PMO_PriceMode.Trash:
                priceParts += (int)IncludedPriceParts.PMO_Trash;
                break;
            case PMO_PriceMode.TariffWeight:
                priceParts += (int)IncludedPriceParts.PMO_TariffWeight;
                break;
            // PMO_Weight is the only mode that sets the PMO_ZoneWeight bit.
            case PMO_PriceMode.PMO_Weight:
                priceParts += (int)IncludedPriceParts.PMO_ZoneWeight;
                break;
            case PMO_PriceMode.Zone:
                priceParts += (int)IncludedPriceParts.PMO_Zone;
                break;
            case PMO_PriceMode.ZoneProduct:
                priceParts += (int)IncludedPriceParts.PMO_ZoneProduct;
                break;
        }

        return (priceParts & mask) == priceParts;
    }

    /// <summary>
    /// Returns false at the first set filter that differs from the row. With no filters set, every
    /// row is included.
    /// </summary>
    private bool CheckInvoiceRowIncluded(Row inr)
    {
        if (_INR_Id != null && inr.INR_Id != _INR_Id.Value) return false;
        if (_DEL_Id != null && inr.INR_DEL_Id != _DEL_Id.Value) return false;
        if (_PAS_Id != null && inr.INR_PAS_Id != _PAS_Id.Value) return false;
        if (_PEX_Id != null && inr.INR_PEX_Id != _PEX_Id.Value) return false;
        if (_DEX_Id != null && inr.INR_DEX_Id != _DEX_Id.Value) return false;
        if (_DCO_Id != null && inr.INR_DCO_Id != _DCO_Id.Value) return false;

        return true;
    }
}
