namespace Cyritia.Main.Model.Cache
{
   /// <summary>
   /// Basic model class for the various states of cache records.
   /// Various state lists, reflecting the database are built up of cache items.
   /// </summary>
   public class CacheItemModelBase : ModelBase, ICacheItemModelBase
   {
      /// <summary>
      /// Integer code of the state. Is not displayed to the user, may not be changed after a record is created.
      /// </summary>
      public int Id { get; set; }

      /// <summary>
      /// Integer identifier of the parent. Is not displayed to the user, may not be changed after a record is created.
      /// </summary>
      public int ParentId { get; set; }

      /// <summary>
      /// Short name of the state. Is not displayed to the user, may not be changed after a record is created.
      /// </summary>
      public string Code { get; set; }

      /// <summary>
      /// The long verbose name of the state. Is displayed to the user.
      /// </summary>
      public string Name { get; set; }

      /// <summary>
      /// Display order. If greater than 0, should be displayed before the other items in the list. The rest of the items is displayed in alphabetical order.
      /// </summary>
      public int Order { get; set; }

      /// <summary>
      /// Default constructor that marks the bu as active by default.
      /// </summary>
      public CacheItemModelBase()
      {
         // Every cache item starts active; subclasses that read an active column overwrite this,
         // the rest stay active.
         IsActive = true;
      }
   }
}
