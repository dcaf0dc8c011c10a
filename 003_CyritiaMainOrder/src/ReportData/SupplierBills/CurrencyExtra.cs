/*
 * Holds one currency-extra amount for a tax id and rate, reading its currency ids from the
 * attached header, and builds the string key for such a tax and rate pair.
 */
using System.Globalization;

namespace Cyritia.Main.Order.ReportData.SupplierBills;

public class CurrencyExtra(Header header, int tax_id, decimal CurrencyExtraRate, decimal taxRate)
{
    /// <summary>
    /// Returns 0 when no header is set. OFF_CUR_Id below follows the same rule.
    /// </summary>
    public int SBI_CUR_Id => Header?.SBI_CUR_Id ?? 0;
    public int OFF_CUR_Id => Header?.OFF_CUR_Id ?? 0;
    public Header Header { get; set; } = header;
    public int TAX_Id { get; set; } = tax_id;
    public decimal CurrencyExtraRate { get; set; } = CurrencyExtraRate;
    public decimal TaxRate { get; set; } = taxRate;
    public decimal Amount => AmountCustomer;
    public decimal AmountStandard { get; set; }
    public decimal AmountCustomer { get; set; }

    /// <summary>
    /// Formats with the invariant culture and keeps the decimal scale. Tax 3 with rate 1.5m gives
    /// "3-1.5", while rate 1.50m gives "3-1.50".
    /// </summary>
    public static string GetKey(int tax_id, decimal CurrencyExtraRate)
    {
        return tax_id.ToString(NumberFormatInfo.InvariantInfo) + "-" + CurrencyExtraRate.ToString(NumberFormatInfo.InvariantInfo);
    }
}
