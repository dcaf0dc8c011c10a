using System.Data;

namespace Cyritia.Main.Model.Cache
{
   /// <summary>
   /// Model class for the various states of cache record bank account.
   /// </summary>
   public class BankAccount : CacheItemModelBase
   {
      /// <summary>
      /// Reference to table Account.
      /// </summary>
      public int BAA_ACC_Id { get; set; }

      /// <summary>
      /// May be used in other currencies.
      /// </summary>
      public bool BAA_OtherCurrency { get; set; }

      /// <summary>
      /// Default constructor, marks the control type as active by default.
      /// </summary>
      public BankAccount()
      {
      }

      /// <summary>
      /// Create a cache item based upon the value of the first row in the given table.
      /// </summary>
      /// <param name="dr">The table to check for the row.</param>
      public BankAccount(DataRow dr)
      {
         // The office id comes from the row, so the row must include an OFF_Id column.
         Load(dr);
      }

      /// <summary>
      /// Load the data from the table row
      /// </summary>
      public void LoadAsSearchResult(DataRow dr)
      {
         OFF_Id = (int)dr["OFF_Id"];

         Id = (int)dr["BAA_Id"];
         // BAA_ACC_Id is cast directly, so every bank account row needs a non-null account
         // reference.
         BAA_ACC_Id = (int)dr["BAA_ACC_Id"];
         Order = (int)dr["BAA_Order"];
         Name = (string)dr["BAA_Name"];
         BAA_OtherCurrency = (bool)dr["BAA_OtherCurrency"];
         // IsDefault is read from the row; nothing here enforces a single default within a list.
         IsDefault = (bool)dr["BAA_Default"];
         IsActive = (bool)dr["BAA_Active"];
      }

      /// <summary>
      /// Load the data from the table
      /// </summary>
      public void Load(DataRow dr)
      {
         LoadAsSearchResult(dr);
      }
   }
}
