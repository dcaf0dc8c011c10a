using Cyritia.Main.Utility;
using System;
using System.Data;

namespace Cyritia.Main.Model.Cache
{
   /// <summary>
   /// Model class for the various states of cache record active device.
   /// </summary>
   public class ActiveDevice : CacheItemModelBase
   {
      /// <summary>
      /// Reference to table Vehicle.
      /// </summary>
      public int ACD_VHC_Id { get; set; }

      /// <summary>
      /// Reference to table Employee.
      /// </summary>
      public int ACD_EMP_Id { get; set; }

      /// <summary>
      /// Reference to table MobileType.
      /// </summary>
      public int ACD_MOT_Id { get; set; }

      /// <summary>
      /// Unique identification for the device, created the first time the app is started on the phone.
      /// </summary>
      public string ACD_Guid { get; set; }

      /// <summary>
      /// Hardware address.
      /// </summary>
      public string ACD_Address { get; set; }

      /// <summary>
      /// Alternative hardware address.
      /// </summary>
      public string ACD_Address2 { get; set; }

      /// <summary>
      /// Software version.
      /// </summary>
      public string ACD_CurrentVersion { get; set; }

      /// <summary>
      /// Operating system identification.
      /// </summary>
      public string ACD_OperatingSystem { get; set; }

      /// <summary>
      /// Operating system version identification.
      /// </summary>
      public string ACD_OperatingSystemVersion { get; set; }

      /// <summary>
      /// Device model identification.
      /// </summary>
      public string ACD_ModelInformation { get; set; }

      /// <summary>
      /// Device identification.
      /// </summary>
      public string ACD_DeviceId { get; set; }

      /// <summary>
      /// The time of the last use of the device.
      /// </summary>
      public DateTime ACD_LastLogon { get; set; }

      /// <summary>
      /// Reference to table Identity.
      /// </summary>
      public int ACD_IdentityId { get; set; }

      /// <summary>
      /// Is the device connected?
      /// </summary>
      public bool ACD_IsOnline { get; set; }

      /// <summary>
      /// Default constructor, marks the control type as active by default.
      /// </summary>
      public ActiveDevice()
      {
      }

      /// <summary>
      /// Create a cache item based upon the value of the first row in the given table.
      /// </summary>
      /// <param name="dr">The table to check for the row.</param>
      public ActiveDevice(DataRow dr)
      {
         // Construction loads every column at once; any missing or mistyped column throws from the
         // constructor.
         Load(dr);
      }

      /// <summary>
      /// Load the data from the table row
      /// </summary>
      public void LoadAsSearchResult(DataRow dr)
      {
         // The office id is taken from the row itself, not from a parameter.
         OFF_Id = (int)dr["OFF_Id"];

         Id = (int)dr["ACD_Id"];
         // Vehicle and employee references may be DBNull in the row; they go through
         // CheckForNullInteger instead of a direct cast, unlike ACD_MOT_Id.
         ACD_VHC_Id = dr["ACD_VHC_Id"].CheckForNullInteger();
         ACD_EMP_Id = dr["ACD_EMP_Id"].CheckForNullInteger();
         ACD_MOT_Id = (int)dr["ACD_MOT_Id"];
         // ACD_Guid is read with ToString so a non-string column type, such as a uniqueidentifier,
         // still yields text.
         ACD_Guid = dr["ACD_Guid"].ToString();
         // These string columns use direct casts, so a DBNull in any of them throws
         // InvalidCastException.
         ACD_Address = (string)dr["ACD_Address"];
         ACD_Address2 = (string)dr["ACD_Address2"];
         ACD_CurrentVersion = (string)dr["ACD_CurrentVersion"];
         ACD_OperatingSystem = (string)dr["ACD_OperatingSystem"];
         ACD_OperatingSystemVersion = (string)dr["ACD_OperatingSystemVersion"];
         ACD_ModelInformation = (string)dr["ACD_ModelInformation"];
         ACD_DeviceId = (string)dr["ACD_DeviceId"];
         // ACD_LastLogon must be a non-null DateTime in the row; there is no null handling for it.
         ACD_LastLogon = (DateTime)dr["ACD_LastLogon"];
         ACD_IdentityId = (int)dr["ACD_IdentityId"];
         ACD_IsOnline = (bool)dr["ACD_IsOnline"];
         IsActive = (bool)dr["ACD_Active"];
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
