using System.Data;

namespace Cyritia.Main.Model.Cache
{
   /// <summary>
   /// Model class for the various states of cache record address setting.
   /// </summary>
   public class AddressSetting : CacheItemModelBase
   {
      /// <summary>
      /// Default constructor, marks the control type as active by default.
      /// </summary>
      public AddressSetting()
      {
      }

      /// <summary>
      /// Create a cache item based upon the value of the first row in the given table.
      /// </summary>
      /// <param name="dr">The table to check for the row.</param>
      public AddressSetting(DataRow dr)
      {
         // The row must include OFF_Id as well as the ADS columns.
         Load(dr);
      }

      /// <summary>
      /// Load the data from the table row
      /// </summary>
      public void LoadAsSearchResult(DataRow dr)
      {
         OFF_Id = (int)dr["OFF_Id"];

         // IsActive is not read here and stays true from the base constructor.
         Id = (int)dr["ADS_Id"];
         Name = (string)dr["ADS_Name"];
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
