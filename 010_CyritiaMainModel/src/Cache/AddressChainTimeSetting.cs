using System.Data;

namespace Cyritia.Main.Model.Cache
{
   /// <summary>
   /// Model class for the various states of cache record address chain time setting.
   /// </summary>
   public class AddressChainTimeSetting : CacheItemModelBase
   {
      /// <summary>
      /// Default constructor, marks the control type as active by default.
      /// </summary>
      public AddressChainTimeSetting()
      {
      }

      /// <summary>
      /// Create a cache item based upon the value of the first row in the given table.
      /// </summary>
      /// <param name="dr">The table to check for the row.</param>
      public AddressChainTimeSetting(DataRow dr)
      {
         // This type has no office id; OFF_Id keeps its default after loading.
         Load(dr);
      }

      /// <summary>
      /// Load the data from the table row
      /// </summary>
      public void LoadAsSearchResult(DataRow dr)
      {
         // Only Id and Name are loaded; IsActive stays true from the base constructor.
         Id = (int)dr["ACT_Id"];
         Name = (string)dr["ACT_Name"];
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
