using System.Data;

namespace Cyritia.Main.Model.Cache
{
   /// <summary>
   /// Model class for the various states of cache record color type.
   /// </summary>
   public class ColorType : CacheItemModelBase
   {
      /// <summary>
      /// Default constructor, marks the control type as active by default.
      /// </summary>
      public ColorType()
      {
      }

      /// <summary>
      /// Create a cache item based upon the value of the first row in the given table.
      /// </summary>
      /// <param name="dr">The table to check for the row.</param>
      public ColorType(DataRow dr)
      {
         // No office id is read for this type; OFF_Id keeps its default.
         Load(dr);
      }

      /// <summary>
      /// Load the data from the table row
       /// </summary>
      public void LoadAsSearchResult(DataRow dr)
      {
         // The columns read here carry the SWU prefix, not a CT prefix; a source row for this type
         // must provide SWU_Id and SWU_Name.
         Id = (int)dr["SWU_Id"];
         Name = (string)dr["SWU_Name"];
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
