/*
 * Holds one fuel surcharge line per tax code and rate, with amounts set by callers and a string
 * key for that pair.
 */
using System.Text;
using System.Globalization;
using Cyritia.Main.Model.ReportData.SupplierBills;

namespace Cyritia.Main.Order.ReportData.SupplierBills;

public class FuelExtra
{
   /// <summary>
   /// Both currency ids read 0 when Header is null.
   /// </summary>
   public int SBI_CUR_Id => Header?.SBI_CUR_Id ?? 0;

   public int OFF_CUR_Id => Header?.OFF_CUR_Id ?? 0;

   public Header? Header { get; set; }

   public int TAX_Id { get; set; }

   public decimal FuelExtraRate { get; set; }

   public decimal TaxRate { get; set; }

   public decimal Amount => AmountCustomer;

   public decimal AmountStandard { get; set; }

   public decimal AmountCustomer { get; set; }

   public FuelExtra(Header header,
                    int tax_id,
                    decimal fuelExtraRate,
                    decimal taxRate)
   {
      Header = header;
      TAX_Id = tax_id;
      FuelExtraRate = fuelExtraRate;
      TaxRate = taxRate;
   }

   /// <summary>
   /// For tax_id 3 and rate 1.50m the key is "3-1.50". Invariant formatting keeps the dot, and
   /// decimal keeps its trailing zeros, so 1.5m gives a different key.
   /// </summary>
   public static string GetKey(int tax_id, decimal fuelExtraRate)
   {
      StringBuilder sb = new();

      sb.Append(tax_id.ToString(NumberFormatInfo.InvariantInfo));
      sb.Append('-');
      sb.Append(fuelExtraRate.ToString(NumberFormatInfo.InvariantInfo));

      return sb.ToString();
   }
}
