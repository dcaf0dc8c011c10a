using System.Data;

namespace Cyritia.Main.Model.Cache
{
   /// <summary>
   /// Model class for the various states of cache record accounts.
   /// </summary>
   public class Account : CacheItemModelBase
   {
      /// <summary>
      /// User description of the account.
      /// </summary>
      public string ACC_Descr { get; set; }

      /// <summary>
      /// Default constructor, marks the account as active by default.
      /// </summary>
      public Account()
      {
      }

      /// <summary>
      /// Create a cache item based upon the value of the first row in the given table.
      /// </summary>
      /// <param name="dr">The table to check for the row.</param>
      /// <param name="OFF_Id">The mandatory office id.</param>
      public Account(DataRow dr, int OFF_Id)
      {
         // The office id comes from the caller, not from the row, so the row need not carry an
         // OFF_Id column.
         Load(dr, OFF_Id);
      }

      /// <summary>
      /// Load the data from the table row
      /// </summary>
      public void LoadAsSearchResult(DataRow dr, int OFF_Id)
      {
         this.OFF_Id = OFF_Id;

         Id = (int)dr["ACC_Id"];
         Order = (int)dr["ACC_Order"];
         Code = (string)dr["ACC_Name"];
         // Name joins ACC_Name and ACC_Descr with one space, e.g. "3010" and "Sales" give "3010
         // Sales"; Code keeps ACC_Name alone.
         Name = (string)dr["ACC_Name"] + " " + (string)dr["ACC_Descr"];
         ACC_Descr = (string)dr["ACC_Descr"];
         // Direct casts throw InvalidCastException if a column holds DBNull, so every column read
         // here must be non-null in the source row.
         IsDefault = (bool)dr["ACC_Default"];
         IsActive = (bool)dr["ACC_Active"];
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
