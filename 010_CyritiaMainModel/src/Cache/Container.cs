using Cyritia.Main.Utility;
using System;
using System.Data;

namespace Cyritia.Main.Model.Cache
{
   /// <summary>
   /// Model class for the various states of cache record container.
   /// </summary>
   public class Container : CacheItemModelBase
   {
      /// <summary>
      /// Reference to table ContainerType.
      /// </summary>
      public int CON_COT_Id { get; set; }

      /// <summary>
      /// Refernce to table Country.
      /// </summary>
      public int CON_COU_Id { get; set; }

      /// <summary>
      /// Address fields are read with direct casts, so none of these may be DBNull in the row.
      /// </summary>
      public string CON_Company { get; set; }
      public string CON_AddrLine1 { get; set; }
      public string CON_AddrLine2 { get; set; }
      public string CON_AddrLine3 { get; set; }
      public string CON_Street { get; set; }
      public string CON_StreetNo { get; set; }
      public string CON_ZipCode { get; set; }
      public string CON_City { get; set; }
      public string CON_State { get; set; }
      public DateTime? CON_ServiceDate { get; set; }

      /// <summary>
      /// Default constructor, marks the control type as active by default.
      /// </summary>
      public Container()
      {
      }

      /// <summary>
      /// Create a cache item based upon the value of the first row in the given table.
      /// </summary>
      /// <param name="dr">The table to check for the row.</param>
      public Container(DataRow dr)
      {
         // The office id is read from the row, so the row must carry OFF_Id.
         Load(dr);
      }

      /// <summary>
      /// Load the data from the table row
       /// </summary>
      public void LoadAsSearchResult(DataRow dr)
      {
         OFF_Id = (int)dr["OFF_Id"];

         Id = (int)dr["CON_Id"];
         CON_COT_Id = (int)dr["CON_COT_Id"];
         CON_COU_Id = (int)dr["CON_COU_Id"];
         // Both Name and Code are filled for containers, from separate columns.
         Name = (string)dr["CON_Name"];
         Code = (string)dr["CON_Code"];
         CON_Company = (string)dr["CON_Company"];
         CON_AddrLine1 = (string)dr["CON_AddrLine1"];
         CON_AddrLine2 = (string)dr["CON_AddrLine2"];
         CON_AddrLine3 = (string)dr["CON_AddrLine3"];
         CON_Street = (string)dr["CON_Street"];
         CON_StreetNo = (string)dr["CON_StreetNo"];
         CON_ZipCode = (string)dr["CON_ZipCode"];
         CON_City = (string)dr["CON_City"];
         CON_State = (string)dr["CON_State"];
         // Only the service date may be DBNull; it becomes null rather than a default date.
         CON_ServiceDate = dr["CON_ServiceDate"].CheckForNullableDate();
         IsActive = (bool)dr["CON_Active"];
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
