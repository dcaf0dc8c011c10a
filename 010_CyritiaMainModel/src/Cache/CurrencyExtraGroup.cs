using System.Data;

namespace Cyritia.Main.Model.Cache
{
   /// <summary>
   /// Cache record for a currency extra group, read per office from the row.
   /// </summary>
   public class CurrencyExtraGroup: CacheItemModelBase
   {
      /// <summary>
      /// Description.
      /// </summary>
      public string CEG_Descr { get; set; }

      /// <summary>
      /// Default constructor, marks the control type as active by default.
      /// </summary>
      public CurrencyExtraGroup()
      {
      }

      /// <summary>
      /// Create a cache item based upon the value of the first row in the given table.
      /// </summary>
      /// <param name="dr">The table to check for the row.</param>
      public CurrencyExtraGroup(DataRow dr)
      {
         Load(dr);
      }

      /// <summary>
      /// Load the data from the table row
      /// </summary>
      public void LoadAsSearchResult(DataRow dr)
      {
         // The office id is read from the row, so an OFF_Id column is required.
         OFF_Id = (int)dr["OFF_Id"];

         Id = (int)dr["CEG_Id"];
         Name = (string)dr["CEG_Name"];
         CEG_Descr = (string)dr["CEG_Descr"];
         // Order decides placement: positive values sort before the alphabetical rest.
         Order = (int)dr["CEG_Order"];
         IsActive = (bool)dr["CEG_Active"];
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
