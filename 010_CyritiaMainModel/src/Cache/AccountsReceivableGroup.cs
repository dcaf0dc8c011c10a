using System.Data;

namespace Cyritia.Main.Model.Cache
{
   /// <summary>
   /// Model class for the various states of cache record accounts receivable group.
   /// </summary>
   public class AccountsReceivableGroup : CacheItemModelBase
   {
      /// <summary>
      /// Debtor's account code.
      /// </summary>
      public int ARG_ACC_Id_Receivable { get; set; }

      /// <summary>
      /// Prepayment account code.
      /// </summary>
      public int ARG_ACC_Id_Advance { get; set; }

      /// <summary>
      /// Amortized fixed asset account code.
      /// </summary>
      public int ARG_ACC_Id_Depreciation { get; set; }

      /// <summary>
      /// Supplier's account code.
      /// </summary>
      public int ARG_ACC_Id_Payable { get; set; }

      /// <summary>
      /// Bank fee account code.
      /// </summary>
      public int ARG_ACC_Id_BankFees { get; set; }

      /// <summary>
      /// Exchange loss account code.
      /// </summary>
      public int ARG_ACC_Id_ExchangeLoss { get; set; }

      /// <summary>
      /// Description of the group.
      /// </summary>
      public string ARG_Descr { get; set; }

      /// <summary>
      /// Default constructor, marks the control type as active by default.
      /// </summary>
      public AccountsReceivableGroup()
      {
      }

      /// <summary>
      /// Create a cache item based upon the value of the first row in the given table.
      /// </summary>
      /// <param name="dr">The table to check for the row.</param>
      /// <param name="OFF_Id">The mandatory office id.</param>
      public AccountsReceivableGroup(DataRow dr, int OFF_Id)
      {
         // The office id is supplied by the caller; the row is not asked for OFF_Id.
         Load(dr, OFF_Id);
      }

      /// <summary>
      /// Load the data from the table row
      /// </summary>
      public void LoadAsSearchResult(DataRow dr, int OFF_Id)
      {
         this.OFF_Id = OFF_Id;

         Id = (int)dr["ARG_Id"];
         // All six account references are cast directly, so none of these columns may be DBNull or
         // loading throws.
         ARG_ACC_Id_Receivable = (int)dr["ARG_ACC_Id_Receivable"];
         ARG_ACC_Id_Advance = (int)dr["ARG_ACC_Id_Advance"];
         ARG_ACC_Id_Depreciation = (int)dr["ARG_ACC_Id_Depreciation"];
         ARG_ACC_Id_Payable = (int)dr["ARG_ACC_Id_Payable"];
         ARG_ACC_Id_BankFees = (int)dr["ARG_ACC_Id_BankFees"];
         ARG_ACC_Id_ExchangeLoss = (int)dr["ARG_ACC_Id_ExchangeLoss"];
         // Order feeds the base rule that positive values sort ahead of the alphabetical rest.
         Order = (int)dr["ARG_Order"];
         // ARG_Name becomes Name; Code is left unset for this type.
         Name = (string)dr["ARG_Name"];
         ARG_Descr = (string)dr["ARG_Descr"];
         IsActive = (bool)dr["ARG_Active"];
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
