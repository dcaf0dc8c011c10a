namespace Cyritia.Main.Model.Cache
{
   /// <summary>
   /// Model class for exchange of ids for checking that the current version of the cache is in sync with the server.
   /// </summary>
   public class CacheVerificationData
   {
      /// <summary>
      /// Parameterless constructor, leaving CacheType at its default and Id and ParentId null.
      /// </summary>
      public CacheVerificationData()
      {
      }

      /// <summary>
      /// Builds the check for one cached list in one office; a null id or parent id is passed
      /// through unchanged.
      /// </summary>
      public CacheVerificationData(int OFF_Id, RefreshDataMessage.DataTypes cacheType, int? id, int? parentId = null)
      {
         this.OFF_Id = OFF_Id;
         CacheType = cacheType;
         Id = id;
         ParentId = parentId;
      }

      /// <summary>
      /// Which cached list the ids refer to.
      /// </summary>
      public RefreshDataMessage.DataTypes CacheType { get; set; }

      /// <summary>
      /// Mandatory office id.
      /// </summary>
      public int OFF_Id { get; set; }

      /// <summary>
      /// The last change id.
      /// </summary>
      public int? Id { get; set; }

      /// <summary>
      /// Optional parent id, for localization.
      /// </summary>
      public int? ParentId { get; set; }
   }
}
