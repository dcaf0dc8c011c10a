using System.Data;

namespace Cyritia.Main.Model.Cache
{
   /// <summary>
   /// Model class for the various states of cache record address position accuracy.
   /// </summary>
   public class AddressPositionAccuracy : CacheItemModelBase
   {
      /// <summary>
      /// Default constructor, marks the control type as active by default.
      /// </summary>
      public AddressPositionAccuracy()
      {
      }

      /// <summary>
      /// Create a cache item based upon the value of the first row in the given table.
      /// </summary>
      /// <param name="dr">The table to check for the row.</param>
      public AddressPositionAccuracy(DataRow dr)
      {
         // No office id is read for this type, so OFF_Id keeps its default.
         Load(dr);
      }

      /// <summary>
      /// Load the data from the table row
      /// </summary>
      public void LoadAsSearchResult(DataRow dr)
      {
         // Only Id and Name are filled; IsActive remains true as set by the base constructor.
         Id = (int)dr["APA_Id"];
         Name = (string)dr["APA_Name"];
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
