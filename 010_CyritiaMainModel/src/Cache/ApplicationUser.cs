using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Model.Cache
{
   /// <summary>
   /// Cache record for an application user; its office id is passed in by the caller rather than
   /// read from the row.
   /// </summary>
   public class ApplicationUser : CacheItemModelBase
   {
      /// <summary>
      /// The identifier of the user. (Foreign key to table Employee.)
      /// </summary>
      public int USR_EMP_Id { get; set; }

      /// <summary>
      /// Reference to home office for the user.
      /// </summary>
      public int USR_EMP_OFF_Id { get; set; }

      /// <summary>
      /// Unique identification for user.
      /// </summary>
      public string USR_Guid { get; set; }

      /// <summary>
      /// User name entered in the application.
      /// </summary>
      public string USR_UserId { get; set; }

      /// <summary>
      /// Barred to login or not.
      /// </summary>
      public bool USR_Barred { get; set; }

      /// <summary>
      /// Allowed to login remotely or not.
      /// </summary>
      public bool USR_RemoteAccess { get; set; }

      /// <summary>
      /// Allowed to login externally or not.
      /// </summary>
      public bool USR_ExternalAuthentication { get; set; }

      /// <summary>
      /// Default constructor, marks the control type as active by default.
      /// </summary>
      public ApplicationUser()
      {
      }

      /// <summary>
      /// Create a cache item based upon the value of the first row in the given table.
      /// </summary>
      /// <param name="dr">The table to check for the row.</param>
      /// <param name="OFF_Id">The mandatory office id.</param>
      public ApplicationUser(DataRow dr, int OFF_Id)
      {
         Load(dr, OFF_Id);
      }

      /// <summary>
      /// Load the data from the table row
      /// </summary>
      public void LoadAsSearchResult(DataRow dr, int OFF_Id)
      {
         this.OFF_Id = OFF_Id;

         // USR_UserId fills both Name and USR_UserId, so the two always hold the same text after
         // loading.
         Id = (int)dr["USR_Id"];
         Name = (string)dr["USR_UserId"];
         USR_EMP_Id = (int)dr["USR_EMP_Id"];
         // USR_EMP_OFF_Id is read from the row and is kept separate from OFF_Id, which comes from
         // the parameter.
         USR_EMP_OFF_Id = (int)dr["USR_EMP_OFF_Id"];
         // ToString is used so a non-string guid column still gives text.
         USR_Guid = dr["USR_Guid"].ToString();
         USR_UserId = (string)dr["USR_UserId"];
         // These flags are cast directly, so their columns may not be DBNull.
         USR_ExternalAuthentication = (bool)dr["USR_ExternalAuthentication"];
         USR_Barred = (bool)dr["USR_Barred"];
         USR_RemoteAccess = (bool)dr["USR_RemoteAccess"];
         IsActive = (bool)dr["USR_Active"];
      }

      /// <summary>
      /// Load the data from the table
      /// </summary>
      public void Load(DataRow dr, int OFF_Id)
      {
         LoadAsSearchResult(dr, OFF_Id);
      }
   }
}
