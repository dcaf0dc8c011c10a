using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Model.Cache
{
   /// <summary>
   /// Model class for the various states of cache record capacity type.
   /// </summary>
   public class CapacityType : CacheItemModelBase
   {
      /// <summary>
      /// Square meters.
      /// </summary>
      public decimal? CAT_Area { get; set; }

      /// <summary>
      /// Cubic meter
      /// </summary>
      public decimal? CAT_Volume { get; set; }

      /// <summary>
      /// Kilograms.
      /// </summary>
      public decimal? CAT_Weight { get; set; }

      /// <summary>
      /// Lineal meter.
      /// </summary>
      public decimal? CAT_LoadMeter { get; set; }

      /// <summary>
      /// Default constructor, marks the control type as active by default.
      /// </summary>
      public CapacityType()
      {
      }

      /// <summary>
      /// Create a cache item based upon the value of the first row in the given table.
      /// </summary>
      /// <param name="dr">The table to check for the row.</param>
      public CapacityType(DataRow dr)
      {
         // The office id is read from the row, so the row must have an OFF_Id column.
         Load(dr);
      }

      /// <summary>
      /// Load the data from the table row
      /// </summary>
      public void LoadAsSearchResult(DataRow dr)
      {
         OFF_Id = (int)dr["OFF_Id"];

         Id = (int)dr["CAT_Id"];
         Name = (string)dr["CAT_Name"];
         // Each capacity measure is nullable; a DBNull column gives null, not zero, so an unset
         // measure stays distinct from 0.
         CAT_Area = dr["CAT_Area"].CheckForNullableDecimal();
         CAT_Volume = dr["CAT_Volume"].CheckForNullableDecimal();
         CAT_Weight = dr["CAT_Weight"].CheckForNullableDecimal();
         CAT_LoadMeter = dr["CAT_LoadMeter"].CheckForNullableDecimal();
         // IsDefault, Order and IsActive are cast directly and must be non-null in the row.
         IsDefault = (bool)dr["CAT_Default"];
         Order = (int)dr["CAT_Order"];
         IsActive = (bool)dr["CAT_Active"];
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
