using System.Data;

namespace Cyritia.Main.Model.Cache
{
   /// <summary>
   /// Model class for the various states of cache record correction comment type.
   /// </summary>
   public class CorrectionCommentType : CacheItemModelBase
   {
      /// <summary>
      /// Description of the comment type.
      /// </summary>
      public string CCT_Descr { get; set; }

      /// <summary>
      /// Punish the resource for not doing the job propperly.
      /// </summary>
      public bool CCT_PunishResource { get; set; }

      /// <summary>
      /// Default constructor, marks the control type as active by default.
      /// </summary>
      public CorrectionCommentType()
      {
      }

      /// <summary>
      /// Create a cache item based upon the value of the first row in the given table.
      /// </summary>
      /// <param name="dr">The table to check for the row.</param>
      public CorrectionCommentType(DataRow dr)
      {
         // The office id is read from the row, so an OFF_Id column is required.
         Load(dr);
      }

      /// <summary>
      /// Load the data from the table row
      /// </summary>
      public void LoadAsSearchResult(DataRow dr)
      {
         OFF_Id = (int)dr["OFF_Id"];

         Id = (int)dr["CCT_Id"];
         // Order decides placement: positive values sort first, the rest alphabetically.
         Order = (int)dr["CCT_Order"];
         Name = (string)dr["CCT_Name"];
         CCT_Descr = (string)dr["CCT_Descr"];
         // CCT_PunishResource is cast directly and must be non-null in the row.
         CCT_PunishResource = (bool)dr["CCT_PunishResource"];
         IsDefault = (bool)dr["CCT_Default"];
         IsActive = (bool)dr["CCT_Active"];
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
