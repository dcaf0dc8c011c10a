using Cyritia.Main.Utility;
using System;
using System.Data;

namespace Cyritia.Main.Model.Cache
{
   /// <summary>
   /// Model class for the compact customer list in cache.
   /// </summary>
   public class CompactCustomer : CacheItemModelBase
   {
      /// <summary>
      /// Is a main customer, without any more customers above it in hierarchy.
      /// </summary>
      public bool CUS_MainCustomer { get; set; }

      /// <summary>
      /// Integer customer identity.
      /// </summary>
      public string CUS_CustomerNumber { get; set; }

      /// <summary>
      /// String customer identity.
      /// </summary>
      public string CUS_CustomerCode
      {
         // CUS_CustomerCode has no field of its own; it reads and writes the base Code.
         get { return Code; }
         // Code is assigned only when the value differs, so setting the same value leaves Code
         // untouched.
         set { if (Code != value) Code = value; }
      }

      /// <summary>
      /// Main phone number.
      /// </summary>
      public string CUS_Phone1 { get; set; }

      /// <summary>
      /// Last changed information.
      /// </summary>
      public DateTime CUS_ChangedDate { get; set; }

      /// <summary>
      /// Default constructor, marks the control type as active by default.
      /// </summary>
      public CompactCustomer()
      {
      }

      /// <summary>
      /// Create a cache item based upon the value of the first row in the given table.
      /// </summary>
      /// <param name="dr">The table to check for the row.</param>
      public CompactCustomer(DataRow dr)
      {
         Load(dr);
      }

      /// <summary>
      /// Load the data from the table row
      /// </summary>
      public void LoadAsSearchResult(DataRow dr)
      {
         // The office id is read from the row, so the row needs an OFF_Id column.
         OFF_Id = (int)dr["OFF_Id"];

         Id = (int)dr["CUS_Id"];
         CUS_MainCustomer = (bool)dr["CUS_MainCustomer"];
         CUS_CustomerNumber = (string)dr["CUS_CustomerNumber"];
         // Storing the customer code writes it into Code through the property above.
         CUS_CustomerCode = (string)dr["CUS_CustomerCode"];
         Name = (string)dr["CUS_Name"];
         CUS_Phone1 = (string)dr["CUS_Phone1"];
         // CUS_ChangedDate is cast directly and must be non-null in the row.
         CUS_ChangedDate = (DateTime)dr["CUS_ChangedDate"];
         IsActive = (bool)dr["CUS_Active"];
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
