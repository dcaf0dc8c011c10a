using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Model.Cache
{
   /// <summary>
   /// Cache record for a bank; the row must carry its own OFF_Id column.
   /// </summary>
   public class Bank : CacheItemModelBase
   {
      /// <summary>
      /// Clearing code.
      /// </summary>
      public string BAN_ClearingCode { get; set; }

      /// <summary>
      /// Description of the bank.
      /// </summary>
      public string BAN_Descr { get; set; }

      /// <summary>
      /// Default constructor, marks the control type as active by default.
      /// </summary>
      public Bank()
      {
      }

      /// <summary>
      /// Create a cache item based upon the value of the first row in the given table.
      /// </summary>
      /// <param name="dr">The table to check for the row.</param>
      public Bank(DataRow dr)
      {
         Load(dr);
      }

      /// <summary>
      /// Load the data from the table row
      /// </summary>
      public void LoadAsSearchResult(DataRow dr)
      {
         OFF_Id = (int)dr["OFF_Id"];

         Id = (int)dr["BAN_Id"];
         // Order drives list placement: positive values sort first, the rest alphabetically.
         Order = (int)dr["BAN_Order"];
         BAN_ClearingCode = (string)dr["BAN_ClearingCode"];
         Name = (string)dr["BAN_Name"];
         BAN_Descr = dr["BAN_Descr"] as string;
         // IsDefault and IsActive both come from the row, replacing the base default of active.
         IsDefault = (bool)dr["BAN_Default"];
         IsActive = (bool)dr["BAN_Active"];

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
