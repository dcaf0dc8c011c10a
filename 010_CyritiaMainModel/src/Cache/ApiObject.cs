using System.Data;

namespace Cyritia.Main.Model.Cache
{
   /// <summary>
   /// Model class for the various states of cache record api object.
   /// </summary>
   public class ApiObject : CacheItemModelBase
   {
      /// <summary>
      /// Default constructor, marks the control type as active by default.
      /// </summary>
      public ApiObject()
      {
      }

      /// <summary>
      /// Create a cache item based upon the value of the first row in the given table.
      /// </summary>
      /// <param name="dr">The table to check for the row.</param>
      public ApiObject(DataRow dr)
      {
         // This type carries no office id, so OFF_Id is left at its default.
         Load(dr);
      }

      /// <summary>
      /// Load the data from the table row
      /// </summary>
      public void LoadAsSearchResult(DataRow dr)
      {
         // Only Id and Name are loaded; IsActive stays true from the base constructor.
         Id = (int)dr["AAO_Id"];
         Name = (string)dr["AAO_Name"];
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
