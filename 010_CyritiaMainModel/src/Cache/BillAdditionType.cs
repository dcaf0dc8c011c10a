using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Model.Cache
{
   /// <summary>
   /// Cache record for a bill addition type, read per office from the row.
   /// </summary>
   public class BillAdditionType : CacheItemModelBase
   {
      public int BAT_TAX_Id { get; set; }
      public string BAT_Code { get; set; }
      public string BAT_Descr { get; set; }
      public bool BAT_Include { get; set; }

      /// <summary>
      /// Default constructor, marks the control type as active by default.
      /// </summary>
      public BillAdditionType()
      {
      }

      /// <summary>
      /// Create a cache item based upon the value of the first row in the given table.
      /// </summary>
      /// <param name="dr">The table to check for the row.</param>
      public BillAdditionType(DataRow dr)
      {
         Load(dr);
      }

      /// <summary>
      /// Load the data from the table row
       /// </summary>
      public void LoadAsSearchResult(DataRow dr)
      {
         OFF_Id = (int)dr["OFF_Id"];

         Id = (int)dr["BAT_Id"];
         // The tax reference may be DBNull and is read through CheckForNullInteger.
         BAT_TAX_Id = dr["BAT_TAX_Id"].CheckForNullInteger();
         Order = (int)dr["BAT_Order"];
         BAT_Code = (string)dr["BAT_Code"];
         Name = (string)dr["BAT_Name"];
         BAT_Descr = (string)dr["BAT_Descr"];
         IsDefault = (bool)dr["BAT_Default"];
         IsActive = (bool)dr["BAT_Active"];
         // Every other column here is cast directly and must be non-null in the row.
         BAT_Include = (bool)dr["BAT_Include"];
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
