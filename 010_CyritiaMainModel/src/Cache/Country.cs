using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Model.Cache
{
   /// <summary>
   /// Model class for the various states of cache record country.
   /// </summary>
   public class Country : CacheItemModelBase
   {
      /// <summary>
      /// Reference to table AddressFormat.
      /// </summary>
      public int COU_ADF_Id { get; set; }

      /// <summary>
      /// Reference to table Tax.
      /// </summary>
      public int COU_TAX_Id { get; set; }

      /// <summary>
      /// Alpha code.
      /// </summary>
      public string COU_Alpha3 { get; set; }

      /// <summary>
      /// Numeric code.
      /// </summary>
      public string COU_Numeric { get; set; }

      /// <summary>
      /// Default constructor, marks the control type as active by default.
      /// </summary>
      public Country()
      {
      }

      /// <summary>
      /// Create a cache item based upon the value of the first row in the given table.
      /// </summary>
      /// <param name="dr">The table to check for the row.</param>
      public Country(DataRow dr)
      {
         // The office id comes from the row, so an OFF_Id column is required.
         Load(dr);
      }

      /// <summary>
      /// Load the data from the table row
      /// </summary>
      public void LoadAsSearchResult(DataRow dr)
      {
         OFF_Id = (int)dr["OFF_Id"];

         Id = (int)dr["COU_Id"];
         // The address format reference is mandatory; only the tax reference may be DBNull.
         COU_ADF_Id = (int)dr["COU_ADF_Id"];
         COU_TAX_Id = dr["COU_TAX_Id"].CheckForNullInteger();
         Name = (string)dr["COU_Name"];
         Code = (string)dr["COU_Code"];
         // Alpha3 and Numeric are read with ToString, so a non-string column type still gives text
         // and the numeric code is kept as a string.
         COU_Alpha3 = dr["COU_Alpha3"].ToString();
         COU_Numeric = dr["COU_Numeric"].ToString();
         IsActive = (bool)dr["COU_Active"];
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
