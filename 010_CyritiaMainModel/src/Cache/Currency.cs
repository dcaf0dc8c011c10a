using System.Data;

namespace Cyritia.Main.Model.Cache
{
   /// <summary>
   /// Model class for the various states of cache record currency.
   /// </summary>
   public class Currency : CacheItemModelBase
   {
      /// <summary>
      /// Number of decimals for prices.
      /// </summary>
      public int CUR_NumberOfDecimalsPrice { get; set; }

      /// <summary>
      /// Number of decimals for taxes.
      /// </summary>
      public int CUR_NumberOfDecimalsTax { get; set; }

      /// <summary>
      /// Number of sub-units, will typically be either 10, 100 or 1000.
      /// </summary>
      public int CUR_Subunit { get; set; }

      /// <summary>
      /// Short textual symbol.
      /// </summary>
      public string CUR_Symbol { get; set; }

      /// <summary>
      /// Whether the symbol is placed before the amount when shown.
      /// </summary>
      public bool CUR_SymbolBeforeValue { get; set; }

      /// <summary>
      /// Lowest amount of money allowed on a transaction.
      /// </summary>
      public decimal CUR_LowestUnitPrice { get; set; }

      /// <summary>
      /// Lowest amount of money allowed on a invoice.
      /// </summary>
      public decimal CUR_LowestUnitInvoice { get; set; }

      /// <summary>
      /// Lowest amount of money allowed on a supplier bill.
      /// </summary>
      public decimal CUR_LowestUnitSupplierBill { get; set; }

      /// <summary>
      /// Default constructor, marks the control type as active by default.
      /// </summary>
      public Currency()
      {
      }

      /// <summary>
      /// Create a cache item based upon the value of the first row in the given table.
      /// </summary>
      /// <param name="dr">The table to check for the row.</param>
      /// <param name="OFF_Id">The mandatory office id.</param>
      public Currency(DataRow dr, int OFF_Id)
      {
         // The office id is supplied by the caller, so the row need not include OFF_Id.
         Load(dr, OFF_Id);
      }

      /// <summary>
      /// Load the data from the table row
      /// </summary>
      public void LoadAsSearchResult(DataRow dr, int OFF_Id)
      {
         this.OFF_Id = OFF_Id;

         Id = (int)dr["CUR_Id"];
         Code = (string)dr["CUR_Code"];
         Name = (string)dr["CUR_Name"];
         // Decimal counts and Subunit are cast directly and must be non-null integers in the row.
         CUR_NumberOfDecimalsPrice = (int)dr["CUR_NumberOfDecimalsPrice"];
         CUR_NumberOfDecimalsTax = (int)dr["CUR_NumberOfDecimalsTax"];
         CUR_Subunit = (int)dr["CUR_Subunit"];
         CUR_Symbol = (string)dr["CUR_Symbol"];
         CUR_SymbolBeforeValue = (bool)dr["CUR_SymbolBeforeValue"];
         // The lowest unit amounts are cast directly to decimal, so the columns must be non-null
         // decimals.
         CUR_LowestUnitPrice = (decimal)dr["CUR_LowestUnitPrice"];
         CUR_LowestUnitInvoice = (decimal)dr["CUR_LowestUnitInvoice"];
         CUR_LowestUnitSupplierBill = (decimal)dr["CUR_LowestUnitSupplierBill"];
         // IsActive and IsDefault both come from the row, replacing the base default of active.
         IsActive = (bool)dr["CUR_Active"];
         IsDefault = (bool)dr["CUR_Default"];
      }

      /// <summary>
      /// Load the data from the table
      /// </summary>
      public void Load(DataRow dr, int OFF_Id)
      {
         LoadAsSearchResult(dr, OFF_Id);
      }
   }
}
