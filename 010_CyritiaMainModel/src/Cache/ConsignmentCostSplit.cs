using System.Data;

namespace Cyritia.Main.Model.Cache
{
   /// <summary>
   /// Model class for the various states of cache record consignment cost split.
   /// </summary>
   public class ConsignmentCostSplit : CacheItemModelBase
   {
      /// <summary>
      /// Default constructor, marks the control type as active by default.
      /// </summary>
      public ConsignmentCostSplit()
      {
      }

      /// <summary>
      /// Create a cache item based upon the value of the first row in the given table.
      /// </summary>
      /// <param name="dr">The table to check for the row.</param>
      public ConsignmentCostSplit(DataRow dr)
      {
         // No office id is read for this type; OFF_Id keeps its default.
         Load(dr);
      }

      /// <summary>
      /// Load the data from the table row
      /// </summary>
      public void LoadAsSearchResult(DataRow dr)
      {
         // Only Id and Name are loaded; IsActive stays true from the base constructor.
         Id = (int)dr["CCS_Id"];
         Name = (string)dr["CCS_Name"];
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
