using System.Data;

namespace Cyritia.Main.Model.Cache
{
   /// <summary>
   /// Cache record for an import format, holding only an id and name, with no office id.
   /// </summary>
   public class BillAdditionImportFormat : CacheItemModelBase
   {
      /// <summary>
      /// Default constructor, marks the control type as active by default.
      /// </summary>
      public BillAdditionImportFormat()
      {
      }

      /// <summary>
      /// Create a cache item based upon the value of the first row in the given table.
      /// </summary>
      /// <param name="dr">The table to check for the row.</param>
      public BillAdditionImportFormat(DataRow dr)
      {
         Load(dr);
      }

      /// <summary>
      /// Load the data from the table row
      /// </summary>
      public void LoadAsSearchResult(DataRow dr)
      {
         // Only Id and Name are loaded; IsActive stays true from the base constructor.
         Id = (int)dr["BAF_Id"];
         Name = (string)dr["BAF_Name"];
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
